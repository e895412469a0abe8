/*
 * Loads the player's stats for the current game from GameMemory when this object wakes, with each
 * stored name scoped by the current game's ID. Energy and cash are taken only when the stored
 * value is above zero; otherwise the inspector values stay. Level, experience and the experience
 * threshold fall back to 1, 1 and 100, and those defaults are written back.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public int PlayerEnergy;
    public int PlayerCash;
    public int PlayerLevel;
    public int CurrentExp = 2;
    public int ExpForNextLevel = 100;

    private void Awake()
    {
        // GetInt falls back to PlayerPrefs.GetInt and caches the result, so a missing name reads
        // as 0 and looks the same here as a stored zero.
        if (GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID, "PlayerEnergy") > 0)
        {
            PlayerEnergy = GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID, "PlayerEnergy");
        }

        if (GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID, "PlayerCash") > 0)
        {
            PlayerCash = GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID, "PlayerCash");
        }

        if (GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID, "PlayerLevel") > 0)
        {
            PlayerLevel = GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID, "PlayerLevel");
        }
        else
        {
            PlayerLevel = 1;
            // Set only updates GameMemory's in-memory table; the value reaches PlayerPrefs when
            // SyncStorage next runs.
            GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "PlayerLevel", PlayerLevel);
        }

        if (GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID, "CurrentExp") > 0)
        {
            CurrentExp = GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID, "CurrentExp");
        }
        else
        {
            CurrentExp = 1;
            GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "CurrentExp", CurrentExp);
        }

        if (GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID, "ExpForNextLevel") > 0)
        {
            ExpForNextLevel = GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID, "ExpForNextLevel");
        }
        else
        {
            ExpForNextLevel = 100;
            GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "ExpForNextLevel", ExpForNextLevel);
        }
    }

}
