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
        // Toggles between the two modes. Any value other than "survival", including an empty one,
        // becomes "survival".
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
