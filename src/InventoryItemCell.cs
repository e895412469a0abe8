/*
 * Handles clicks on player inventory cells and item inventory cells. The two handlers are
 * identical except for the panel tag, the prefab type and the display name passed to
 * UpdateDisplay. Both use the prefab's movingCellNum, where -1 means no move is pending. Both also
 * share the GameMemory keys CurrentSelectedItemDetails (the item string) and
 * CurrentSelectedItemDetailsCellNum. The outcomes are: finish a pending move into this cell and
 * select it, select this cell, switch the selection to it, or deselect it when it is clicked while
 * already selected.
 */
using UnityEngine;

public class InventoryItemCell : MonoBehaviour {	
	
	void InventoryCellButtonAction(){

		// Move Item
		PlayerInventoryPrefab thisPrefab = GameObject.FindWithTag("InventoryPanel").GetComponent<PlayerInventoryPrefab>();
		
		// A pending move takes priority over selection, so the first click after a move starts
		// always drops the item here.
		if( thisPrefab.movingCellNum != -1){
			// The item is moved before its string is read, so the stored details describe what now
			// sits in this cell.
			GameObject.FindWithTag("InventoryPanel").GetComponent<PlayerInventoryPrefab>().MoveInventoryItem(GetCellNumberFromThisName());
			
			string itemString = GetPlayerInventoryItemString(GetCellNumberFromThisName());
			GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID,"CurrentSelectedItemDetails",itemString);			
			GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID,"CurrentSelectedItemDetailsCellNum",GetCellNumberFromThisName());
			
			// Sends ButtonAction to this object and its children, with no error if nothing handles
			// it.
			BroadcastMessage("ButtonAction",SendMessageOptions.DontRequireReceiver);
			GameObject.FindWithTag("ItemDetailsPanel").GetComponent<ItemDetailsPrefab>().UpdateDisplay("InventoryPanel");

			// Move Border
			GameObject.FindWithTag("InventoryPanel").GetComponent<PlayerInventoryPrefab>().SelectInventoryItem(GetCellNumberFromThisName(),transform);
		}
		else{
		string itemString = GetPlayerInventoryItemString(GetCellNumberFromThisName());

			// The first branch applies when nothing is selected. A cell whose string equals
			// "0;1;0" is never selected by this branch or the next.
			if(GameMemory.GetString(CurrentGame.instance.CURRENT_GAME_ID,"CurrentSelectedItemDetails") == string.Empty && itemString != "0;1;0"){
				GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID,"CurrentSelectedItemDetails",itemString);			
				GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID,"CurrentSelectedItemDetailsCellNum",GetCellNumberFromThisName());
				BroadcastMessage("ButtonAction",SendMessageOptions.DontRequireReceiver);
				GameObject.FindWithTag("ItemDetailsPanel").GetComponent<ItemDetailsPrefab>().UpdateDisplay("InventoryPanel");
				
				GameObject.FindWithTag("InventoryPanel").GetComponent<PlayerInventoryPrefab>().SelectInventoryItem(GetCellNumberFromThisName(),transform);
			
			}
			else if(GetCellNumberFromThisName() != GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID,"CurrentSelectedItemDetailsCellNum") && itemString != "0;1;0"){
				GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID,"CurrentSelectedItemDetails",itemString);			
				GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID,"CurrentSelectedItemDetailsCellNum",GetCellNumberFromThisName());
				GameObject.FindWithTag("ItemDetailsPanel").GetComponent<ItemDetailsPrefab>().UpdateDisplay("InventoryPanel");
				
				GameObject.FindWithTag("InventoryPanel").GetComponent<PlayerInventoryPrefab>().SelectInventoryItem(GetCellNumberFromThisName(),transform);
			}
			else if(GetCellNumberFromThisName() == GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID,"CurrentSelectedItemDetailsCellNum")){
				GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID,"CurrentSelectedItemDetails",string.Empty);
				
				// FindWithTag only sees active objects, so a null result means no border is
				// showing.
				if(GameObject.FindWithTag("SelectedBorder") != null){
					GameObject.FindWithTag("SelectedBorder").SetActive(false);
				}
				
				// Setting -1 keeps this branch from matching again until a new selection is made.
				GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID,"CurrentSelectedItemDetailsCellNum",-1);
				BroadcastMessage("ButtonAction",SendMessageOptions.DontRequireReceiver);
				GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel(string.Empty,string.Empty,"Back",string.Empty);
			}
		}
	}
	
	/// <summary>
	/// Mirrors InventoryCellButtonAction for the item inventory panel and reads and writes the same
	/// GameMemory selection keys.
	/// </summary>
	void ItemInventoryCellButtonAction(){

		// Move Item
		ItemInventoryPrefab thisPrefab = GameObject.FindWithTag("ItemInventoryPanel").GetComponent<ItemInventoryPrefab>();
		if( thisPrefab.movingCellNum != -1){
			GameObject.FindWithTag("ItemInventoryPanel").GetComponent<ItemInventoryPrefab>().MoveInventoryItem(GetCellNumberFromThisName());
			
			string itemString = GetItemInventoryItemString(GetCellNumberFromThisName());
			GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID,"CurrentSelectedItemDetails",itemString);			
			GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID,"CurrentSelectedItemDetailsCellNum",GetCellNumberFromThisName());
			
			BroadcastMessage("ButtonAction",SendMessageOptions.DontRequireReceiver);
			GameObject.FindWithTag("ItemDetailsPanel").GetComponent<ItemDetailsPrefab>().UpdateDisplay("ItemInventoryPanel");

			// Move Border
			GameObject.FindWithTag("ItemInventoryPanel").GetComponent<ItemInventoryPrefab>().SelectInventoryItem(GetCellNumberFromThisName(),transform);
		}
		else{
		string itemString = GetItemInventoryItemString(GetCellNumberFromThisName());

			if(GameMemory.GetString(CurrentGame.instance.CURRENT_GAME_ID,"CurrentSelectedItemDetails") == string.Empty && itemString != "0;1;0"){
				GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID,"CurrentSelectedItemDetails",itemString);			
				GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID,"CurrentSelectedItemDetailsCellNum",GetCellNumberFromThisName());
				BroadcastMessage("ButtonAction",SendMessageOptions.DontRequireReceiver);
				GameObject.FindWithTag("ItemDetailsPanel").GetComponent<ItemDetailsPrefab>().UpdateDisplay("ItemInventoryPanel");
				
				GameObject.FindWithTag("ItemInventoryPanel").GetComponent<ItemInventoryPrefab>().SelectInventoryItem(GetCellNumberFromThisName(),transform);
			
			}
			else if(GetCellNumberFromThisName() != GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID,"CurrentSelectedItemDetailsCellNum") && itemString != "0;1;0"){
				GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID,"CurrentSelectedItemDetails",itemString);			
				GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID,"CurrentSelectedItemDetailsCellNum",GetCellNumberFromThisName());
				GameObject.FindWithTag("ItemDetailsPanel").GetComponent<ItemDetailsPrefab>().UpdateDisplay("ItemInventoryPanel");
				
				GameObject.FindWithTag("ItemInventoryPanel").GetComponent<ItemInventoryPrefab>().SelectInventoryItem(GetCellNumberFromThisName(),transform);
			}
			else if(GetCellNumberFromThisName() == GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID,"CurrentSelectedItemDetailsCellNum")){
				GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID,"CurrentSelectedItemDetails",string.Empty);
				
				if(GameObject.FindWithTag("SelectedBorder") != null){
					GameObject.FindWithTag("SelectedBorder").SetActive(false);
				}
				
				GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID,"CurrentSelectedItemDetailsCellNum",-1);
				BroadcastMessage("ButtonAction",SendMessageOptions.DontRequireReceiver);
				GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel(string.Empty,string.Empty,"Back",string.Empty);
			}
		}
	}
	
	/// <summary>
	/// Takes the number after the first space in the object name, so "Cell 5" gives 5. A name
	/// without a space or with a non-numeric second part throws.
	/// </summary>
	int GetCellNumberFromThisName(){
		string[] splitName = transform.name.Split(' ');
		
		return int.Parse(splitName[1]);
	}
	
	string GetPlayerInventoryItemString(int inventoryNumber){
		Inventory_Item item = GameObject.FindWithTag("InventoryPanel").GetComponent<PlayerInventoryPrefab>().GetItemByIndex(inventoryNumber);
		// Mixing the ";" string and the ';' char still yields text, because the left side is
		// already a string. ItemID 12, amount 4 and health 80 give "12;4;80".
		return item.ItemID + ";" + item.ItemAmount + ';' + item.CurrentHealth;
	}
	
	string GetItemInventoryItemString(int inventoryNumber){
		Inventory_Item item = GameObject.FindWithTag("ItemInventoryPanel").GetComponent<ItemInventoryPrefab>().GetItemByIndex(inventoryNumber);
		return item.ItemID + ";" + item.ItemAmount + ';' + item.CurrentHealth;
	}
}
