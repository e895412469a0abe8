using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// New-game window: the player picks a gender and a mode, then the game is created in the first
/// free of the three save slots and started.
/// </summary>
public class GenderSelectPanelPrefab : MonoBehaviour {
	
	private string gameMode = "survival";
	private bool creatingNewGame = false;
	
	/// <summary>
	/// Kept in the same global "CurrentGender" key that ToggleGenderButton writes, so the last
	/// choice made on either wins.
	/// </summary>
	public void SetNewGender(string _gender){
		PlayerPrefs.SetString("CurrentGender", _gender);
	}
	
	public void SetGameMode(string _mode){
		gameMode = _mode;
	}
	
	public void CreateNewGame(){
		if(creatingNewGame){
			return;
		}
		
		int cellNum = -1;
		for(int i = 0; i < 3 && cellNum == -1; i++){
			if(PlayerPrefs.GetString("SavedGame" + i) == string.Empty){
				cellNum = i;
			}
		}
		if(cellNum == -1){
			return;
		}
		creatingNewGame = true;
		
		// A deleted game leaves its per-game keys behind, so the id must be one no game has used:
		// every created game has a "CurrentGender <id>".
		int now = TimeFunctions.GetUnixTimestamp();
		int gameNum = now;
		while(PlayerPrefs.GetString("CurrentGender " + gameNum) != string.Empty){
			gameNum++;
		}
		string gameID = gameNum.ToString();
		
		string gender = "female";
		if(PlayerPrefs.GetString("CurrentGender") == "male"){
			gender = "male";
		}
		
		PlayerPrefs.SetString("SavedGame" + cellNum, gameID);
		PlayerPrefs.SetString("GameName" + cellNum, "MyWorld");
		PlayerPrefs.SetInt("SavedGameDate" + cellNum, now);
		PlayerPrefs.SetString("CurrentGender " + gameID, gender);
		
		// A new game starts with an empty bag (16 cells) and nothing worn (6 slots); the stats and
		// levels fill themselves in when the game first runs.
		GameMemory.Set(gameID, "CurrentMode", gameMode);
		GameMemory.Set(gameID, "PlayerInventory", EmptySlots(16));
		GameMemory.Set(gameID, "PlayerEquipInventory", EmptySlots(6));
		
		// Started the way StartSinglePlayButton starts a saved game.
		GameMemory.SyncStorage();
		PlayerPrefs.SetInt("CurrentGameNumber", cellNum);
		PlayerPrefs.SetString("CurrentGameID", gameID);
		
		if(GameObject.Find("_Multiplayer") != null){
			Destroy(GameObject.Find("_Multiplayer"));
		}
		
		PlayerPrefs.SetFloat("LastAdTime " + gameID, 0);
		PlayerPrefs.SetInt("PlayingMultiplayer " + gameID, 0);
		
		Application.LoadLevel("LoadingScreen");
	}
	
	private string EmptySlots(int _count){
		List<Inventory_Item> items = new List<Inventory_Item>();
		for(int i = 0; i < _count; i++){
			items.Add(new Inventory_Empty());
		}
		return InventoryItemFunctions.ParseInventoryItemsToString(items);
	}
}
