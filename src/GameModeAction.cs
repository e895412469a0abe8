/*
 * Button handler that flips its mode between survival and creative and passes the new mode to the
 * tagged gender select panel.
 */
using UnityEngine;

public class GameModeAction : MonoBehaviour
{
    public string currentMode;

    private void ButtonAction()
    {
        Action();
    }

    private void Action()
    {
        // Only an exact "survival" becomes creative; any other value, including empty, becomes
        // survival.
        if (currentMode == "survival")
        {
            currentMode = "creative";
        }
        else
        {
            currentMode = "survival";
        }

        GameObject.FindWithTag("GenderSelectPanel").GetComponent<GenderSelectPanelPrefab>().SetGameMode(currentMode);
    }
}
