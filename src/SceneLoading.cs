/*
 * Asynchronously loads the level saved for the current game ID, or MainWorld when that name is
 * empty.
 */
using UnityEngine;

public class SceneLoading : MonoBehaviour {

    private bool isLoading = false;

    /// <summary>
    /// Public so other scripts can read load progress.
    /// </summary>
    public AsyncOperation loadOp;

    void Start()
    {
        if(GoogleAnalytics.instance)
        {
            GoogleAnalytics.instance.LogScreen("Loading screen");
        }

        string lastLevel = GameMemory.GetString(PlayerPrefs.GetString("CurrentGameID"), "CurrentLoadingLevel");

        if(lastLevel == string.Empty)
        {
            lastLevel = "MainWorld";                
        }

        loadOp = Application.LoadLevelAsync(lastLevel);
    }
}
