/*
 * Button handler that selects the save cell whose number follows the first space in its object
 * name, so "Cell 1" selects cell 1.
 */
using UnityEngine;

public class SinglePlayerSelectCell : MonoBehaviour
{
    private void ButtonAction()
    {
        Action();
    }

    private void Action()
    {
        string[] rawName = name.Split(" "[0]);
        GameObject.FindWithTag("SinglePlayerPanel").GetComponent<StartSinglePlayerWindowPrefab>().SelectNewCell(int.Parse(rawName[1]));
    }
}
