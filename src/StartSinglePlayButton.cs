/*
 * Launches a saved single-player game. A play button takes the cell number from its object name
 * and stores it as the current game number. A button whose name starts with RespawnBtn reuses the
 * stored number and first marks that game to load MainWorld. Either way, the cell's saved ID
 * becomes the current game ID, the per-game ad and multiplayer values are reset, and the
 * LoadingScreen scene is loaded.
 */
using UnityEngine;

public class StartSinglePlayButton : MonoBehaviour
{
    private void ButtonAction()
    {
        Action();
    }

    private void Action()
    {
        GameMemory.SyncStorage();

        string[] rawName = name.Split(" "[0]);

        if (rawName[0] == "RespawnBtn")
        {
            int thisGameCellNum = PlayerPrefs.GetInt("CurrentGameNumber");
            // This key uses the ID cached by CurrentGame, not the ID that PlaySelectedCell then
            // reads from the cell.
            PlayerPrefs.SetString("CurrentLoadingLevel " + CurrentGame.instance.CURRENT_GAME_ID, "MainWorld");
            PlaySelectedCell(thisGameCellNum);
        }
        else
        {
            // Play buttons need the cell number after the first space, e.g. "Play 2" starts cell
            // 2.
            int cellNum = int.Parse(rawName[1]);
            PlayerPrefs.SetInt("CurrentGameNumber", cellNum);
            PlaySelectedCell(cellNum);
        }
    }
    
    public void PlaySelectedCell(int _cellNum)
    {
        string thisGameID = PlayerPrefs.GetString("SavedGame" + _cellNum);
        PlayerPrefs.SetString("CurrentGameID", thisGameID);

        if (GameObject.Find("_Multiplayer") != null)
        {
            Destroy(GameObject.Find("_Multiplayer").gameObject);
        }
        
        PlayerPrefs.SetFloat("LastAdTime " + thisGameID, 0);
        PlayerPrefs.SetInt("PlayingMultiplayer " + thisGameID, 0);

        Application.LoadLevel("LoadingScreen");
    }
}
