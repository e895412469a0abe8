/*
 * Button handler that asks the single-player panel to switch its selected save cell to the delete
 * confirmation view.
 */
using UnityEngine;

public class DeleteSinglePlayer : MonoBehaviour
{
    private void ButtonAction()
    {
        Action();
    }

    private void Action()
    {
        GameObject.FindWithTag("SinglePlayerPanel").GetComponent<StartSinglePlayerWindowPrefab>().DeleteSelectedCell();
    }
}
