using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A deployed chest. Its contents live in GameMemory "ItemInventory <CrateID>" and, for reloading,
/// in the custom param "id~name~items" of its deploy record. Interacting opens the bag beside the
/// chest's panel.
/// </summary>
public class Item_Crate : MonoBehaviour {

	public int CrateID = -1;
	public List<Inventory_Item> CrateItems = new List<Inventory_Item>();

	private const int NumberOfSlots = 16;

	void Start () {
		// A chest placed this session has no crate id yet; it shares its deploy id.
		if(CrateID < 1){
			CrateID = GetComponent<DeploySaving>().myID;
		}
		if(CrateItems.Count == 0){
			if(GameMemory.GetString(CurrentGame.instance.CURRENT_GAME_ID, "ItemInventory " + CrateID) != string.Empty){
				CrateItems = InventoryItemFunctions.GetInventoryItems(CrateID);
			}else{
				List<Inventory_Item> emptySlots = new List<Inventory_Item>();
				for(int i=0;i<NumberOfSlots;i++){
					emptySlots.Add(new Inventory_Empty());
				}
				CrateItems = emptySlots;
			}
			RefreshCrate();
		}
	}

	/// <summary>
	/// Writes CrateItems to the chest's inventory and to its deploy record, so the panel, the
	/// take and store paths and the next load all read the same contents.
	/// </summary>
	public void RefreshCrate(){
		string itemsString = InventoryItemFunctions.ParseInventoryItemsToString(CrateItems);
		GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "ItemInventory " + CrateID, itemsString);
		DeploySaving deploy = GetComponent<DeploySaving>();
		deploy.ResaveDeploy(CrateID + "~" + deploy.ItemName + "~" + itemsString);
	}

	void ActivateObject(){
		CrateItems = InventoryItemFunctions.GetInventoryItems(CrateID);
		RefreshCrate();
		GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "CurrentInventoryID", CrateID);
		GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel("Inventory", "ItemInventory", string.Empty, string.Empty);
	}
}
