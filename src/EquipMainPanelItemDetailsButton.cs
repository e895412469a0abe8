/*
 * Opens the equip item details window when an equip cell is clicked. The cell number comes from
 * the GameObject name, such as "EquipCell 3". That number is stored in GameMemory, and the cell's
 * item string is read from PlayerEquipPrefab and parsed. A cell whose first parsed item is named
 * "empty" stops there. Any other cell also stores its item string, toggles the "ItemDetails Equip"
 * panel and refreshes that panel's display.
 */
using UnityEngine;
using System.Collections.Generic;

public class EquipMainPanelItemDetailsButton : MonoBehaviour {
	
	public Rect thisButtonRect;
	private GUITexture thisGUITexture;
		
	void Awake(){
		// Access Local Components
		thisGUITexture = GetComponent<GUITexture>();
		
		thisButtonRect = thisGUITexture.GetScreenRect();
	}
	
	void Start () {

	}
	
	void Update () {
		// Read Input
		HandleInput();
	}
	
	public void SetActive(bool active){
	}
	
	private void HandleInput(){
		if( Input.GetMouseButtonDown(0) && thisGUITexture.HitTest(Input.mousePosition)){
			// A name such as "EquipCell 3" splits into ["EquipCell", "3"]. A name without a space
			// only fails the check at index 0 when it differs from "EquipCell".
			string[] splitName = transform.name.Split(' ');
			if(splitName[0] == "EquipCell"){
				// The cell number is stored before the empty check, so clicking an empty cell
				// still overwrites the selected cell number.
				GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID,"CurrentSelectedEquipItemDetailsCellNum",int.Parse(splitName[1]));
				string equipItemString = GameObject.FindWithTag("EquipPanel").GetComponent<PlayerEquipPrefab>().GetThisInventoryItemString(int.Parse(splitName[1]));
				List<Inventory_Item> inventory = InventoryItemFunctions.ParseInventoryItemsFromString(equipItemString);

				if(inventory[0].ItemName == "empty"){
					return;
				}

				GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID,"CurrentSelectedEquipItem",GameObject.FindWithTag("EquipPanel").GetComponent<PlayerEquipPrefab>().GetThisInventoryItemString(int.Parse(splitName[1])));
				GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel("ItemDetails Equip","Crafting",string.Empty,string.Empty);
				// This runs after ToggleWindowPanel because FindWithTag only returns active
				// objects.
				GameObject.FindWithTag("EquipItemDetailsPanel").GetComponent<EquipItemDetailsPrefab>().UpdateDisplay("ItemDetailsEquip");
			}
		}
	}
}
