/*
 * Runs the player's death and respawn sequence while its window exists. On creation it pauses
 * input, flags the player dead, triggers the player's death routine, and clears the saved position
 * keys and boat state. Unless a spawn override is stored, it also points the next load at
 * MainWorld, then saves and disables _PlayerManager. Three seconds after Start, Update fades to
 * black, hides the UI, refills the player's stats and shows the respawn text, just once.
 */
using UnityEngine;

public class DeathWindowPrefab : MonoBehaviour
{
	bool startFading = false;
	float alpha = 0;
	float timeStarted = 0;
    public GameObject RespawnText;
    public GameObject BloodImage;
    private float timeToFade;
    private float timeToWaitBeforeFade = 3.0f;
    private bool faded;	
	void Awake()
	{
	    // The Player-tagged object and _PlayerManager are looked up during Awake, and both must be
	    // active at that moment because these lookups only find active objects.
	    GameController.instance.pausedInput = true;
	    GameController.instance.PlayerDead = true;
	    GameObject.FindWithTag("Player").GetComponent<PlayerDeath>().DoDeath();
	    
	    RespawnText.SetActive(false);
	    // Set here and again in Start; the Start value is the one Update compares against.
	    timeToFade = Time.time + timeToWaitBeforeFade;
        GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID,"PlayerReturnBkPosX", 0.0f);
        GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID,"PlayerReturnBkPosY", 0.0f);
        GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID,"PlayerReturnBkPosZ", 0.0f);
        GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID,"LastPlayerPosX", 0.0f);
        GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID,"LastPlayerPosY", 0.0f);
        GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID,"LastPlayerPosZ", 0.0f);
        GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID,"PlayerReturnBkPosX", 0.0f);
        GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID,"PlayerReturnBkPosX", 0.0f);
        GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID,"PlayerReturnBkPosX", 0.0f);
        GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "IsInBoat", -1);
        
        // With OverrideSpawnLocation stored as 1, CurrentLoadingLevel is left as it was already
        // stored.
        if(CheckIfSpawnLocationOverrided() == false)
        {    
            GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID,"CurrentLoadingLevel", "MainWorld");
        }
        GameMemory.SyncStorage();
        GameObject.Find("_PlayerManager").SetActive(false);
	}
	
	void Start ()
	{
        timeToFade = Time.time + timeToWaitBeforeFade;
	}
	
	void Update ()
	{
	    // The faded flag makes this block run only once, on the first frame after the wait.
	    if(timeToFade < Time.time && faded == false)
	    {
            faded = true;
            GameObject.Find("ScreenFader").GetComponent<ScreenFader>().StartFadingBlack();
            GameObject.Find("_UI").SetActive(false);
	    
            // Stats are restored after the UI is hidden, then the bars are updated and the values
            // saved.
            PlayerFunctions.AddPlayerHealth(100);
            PlayerFunctions.AddPlayerHunger(100);
            PlayerFunctions.AddPlayerThirst(100);
            PlayerFunctions.AddPlayerTemperature(100, false);
            PlayerFunctions.AddPlayerRadiation(100);
            UIFunctions.UpdatePlayerProgressBars();
            GameMemory.SyncStorage();
        
            RespawnText.SetActive(true);
        }
	}
	
	private bool CheckIfSpawnLocationOverrided()
	{
	    if(GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID, "OverrideSpawnLocation") == 1)
	    {
	        return true;
	    }
	    return false;
    }
}
