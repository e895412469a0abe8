using UnityEngine;
using System.Collections.Generic; // for lists

// Top half of the player inventory prefab
public class ConstantInventoryPrefab : MonoBehaviour
{
	public GameObject[] itemHealthBars; // Array of the 8 item health bars
	public GameObject SelectedItemBorder; // Border for the current selected item
	public GameObject MainSelectedItem; // The actual large selected item in bottom bar
	public GameObject MainItemHealthBar; // The main health bar on large cell
	public int SelectedCellNum; // What number key the player has currently pressed
	
	float progressBarFullSize = 0.0491675f; // Scale of a full health bar
	
	void Start()
	{
		// Get selected cell number
		SelectedCellNum = GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID, "SelectedConstantInventoryCellNum");
		
		// While in mobile, no need for "Keys 1,2,3" onscreen etc
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) {
			for (int i=0; i<8; i++) {
				GameObject.Find("ConstantCellHotKeyText" + i).SetActive(false);
			}
		}
	}
	
	void Update()
	{
		// Do Hotkeys on computers ONLY
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) {
			return;
		}
		
		// Do downwards scrollwheel actions
		if (Input.GetAxis("Mouse ScrollWheel") < 0) 
		{
			int curCellNum = GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID, "SelectedConstantInventoryCellNum") + 1;
				
			// Go to cell at opposite end if we went past the last one
			if (curCellNum > 7) {
				curCellNum = 0;
			}
				
			SetNewCellActive(curCellNum);
		}	
		
		// Do upwards scrollwheel actions
		if (Input.GetAxis("Mouse ScrollWheel") > 0) 
		{
			int curCellNum = GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID, "SelectedConstantInventoryCellNum") - 1;
				
			// Go to cell at opposite end if we went past the first one
			if (curCellNum < 0) {
				curCellNum = 7;
			}
							
			SetNewCellActive(curCellNum);	
		}
	}
	
	public void Refresh()
	{
		// Put the selected border on the cell that has been pressed
		SelectedItemBorder.SetActive(true);
		
		// Keep the border at a fixed Z position
		Vector3 borderPosition = GameObject.Find("ConstantCell " + SelectedCellNum).transform.position;
		SelectedItemBorder.transform.position = new Vector3(borderPosition.x, borderPosition.y, 246.7974f);
		
		// Get Constant inventory
		List<Inventory_Item> playerInventory = InventoryItemFunctions.GetInventoryItems((byte)SlotTypes.Normal);
		Inventory_Item iInvItem = playerInventory[SelectedCellNum];
		
		GUITexture gTexCell = GameObject.Find("MainSelectedItemImage").GetComponent<GUITexture>();
		GUIText gTextCell = GameObject.Find("MainSelectedItemNameText").GetComponent<GUIText>();
		gTexCell.texture = iInvItem.ItemTexture;
		
		// Health Suffix
		string healthSuffix = string.Empty;
		// Non-degradable items with health show it as a number in the name, since they have no
		// health bar.
		if (iInvItem.ItemDegradable == false && iInvItem.CurrentHealth > 0) {
			healthSuffix = "(" + iInvItem.CurrentHealth + ")";
		}
		
		if (iInvItem.ItemName != "empty") {
			gTextCell.text = iInvItem.ItemName + healthSuffix;
		} else {
			gTextCell.text = "";
		}
		
		
		// Main cell health bar
		MainItemHealthBar.SetActive(iInvItem.ItemDegradable);
		if (iInvItem.ItemDegradable) {
			float PivotXSize = (float)iInvItem.CurrentHealth / (float)iInvItem.ItemMaxHealth;
			Transform progressBarObject = MainItemHealthBar.transform.FindChild("CellHealthBar").transform;
			progressBarObject.localScale = new Vector3(PivotXSize * progressBarFullSize, 1.371525f, 0.62265f);
		}
		
		
		// Loop through each one
		for (int i=0; i<playerInventory.Count && i<8; i++)
		{
			iInvItem = playerInventory[i];
			gTexCell = GameObject.Find("ConstantCellImage" + i).GetComponent<GUITexture>();
			gTextCell = GameObject.Find("ConstantCellText" + i).GetComponent<GUIText>();
			
			// Set loaded item on cell texture
			gTexCell.texture = iInvItem.ItemTexture;
			
			// Set loaded cell text
			if (iInvItem.ItemAmount > 1 && iInvItem.ItemName != "empty") {
				gTextCell.text = iInvItem.ItemAmount.ToString();
			} else {
				gTextCell.text = "";
			}		
			
			// Set healthbar on that cell item
			itemHealthBars[i].SetActive(iInvItem.ItemDegradable);
			if (iInvItem.ItemDegradable) {
				float PivotXSize = (float)iInvItem.CurrentHealth / (float)iInvItem.ItemMaxHealth;
				Transform progressBarObject = itemHealthBars[i].transform.FindChild("CellHealthBar").transform;
				progressBarObject.localScale = new Vector3(PivotXSize * progressBarFullSize, 1.371525f, 0.62265f);
			}		
		}
	}
	
	public void SetNewCellActive(int _cellNum)
	{
		// If player is boating, then cancel any attempts to change the cell
		if (GameObject.Find("_PlayerManager").GetComponent<Player>().IsBoating == true) { return; }
		
		SelectedCellNum = _cellNum;
		GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "SelectedConstantInventoryCellNum", SelectedCellNum);
		
		// Get item from player inventory
		Inventory_Item iCellItem = InventoryItemFunctions.GetInventoryItems((byte)SlotTypes.Normal)[_cellNum];
		
		// Wear Weapon
		WeaponController.instance.WearWeapon(iCellItem);
		
		Refresh();		
	}
}
