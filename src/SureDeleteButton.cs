/*
 * Confirmation button whose inspector-set YesOrNo tells the single-player panel whether to delete
 * the selected save or cancel.
 */
using UnityEngine;

public class SureDeleteButton : MonoBehaviour
{
    public bool YesOrNo;

    private void ButtonAction()
    {
        Action();
    }

    private void Action()
    {
        GameObject.FindWithTag("SinglePlayerPanel").GetComponent<StartSinglePlayerWindowPrefab>().ConfirmDeleteSelectedCell(YesOrNo);
    }
}
