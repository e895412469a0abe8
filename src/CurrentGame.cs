/*
 * Exposes a static instance whose game ID, read from PlayerPrefs on Awake, keys the per-game data
 * that other scripts read and write.
 */
using UnityEngine;

public class CurrentGame : MonoBehaviour
{
    public static CurrentGame instance;
    public string CURRENT_GAME_ID;

    private void Awake()
    {
        instance = this;
        CURRENT_GAME_ID = PlayerPrefs.GetString("CurrentGameID");
    }

    private void Start()
    {
    }
}
