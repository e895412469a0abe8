/*
 * Button handler that asks the tagged single-player panel to begin creating a new game, passing
 * the world name MyWorld.
 */
using UnityEngine;

public class CreateNewSinglePlayerButton : MonoBehaviour
{
    private void ButtonAction()
    {
        Action();
    }

    private void Action()
    {
        GameObject.FindWithTag("SinglePlayerPanel").GetComponent<StartSinglePlayerWindowPrefab>().CreateNewGame("MyWorld");
    }
}
