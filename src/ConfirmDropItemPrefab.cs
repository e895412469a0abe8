/*
 * Shows a confirmation window before dropping the inventory item at the cell number saved in game
 * memory. Yes hides the inventory's selected border, drops the item, clears the saved item
 * details, posts a chat message and closes the window; No runs the config window's toggle action.
 */
using UnityEngine;
using System.Collections.Generic; // for lists

public class ConfirmDropItemPrefab : MonoBehaviour
{
	public GUIText TitleText;
	public GUIText DescriptionText;
	Inventory_Item currItem;
	
	void Start()
	{
		UpdateDisplay();
	}
	
	/// <summary>
	/// The item comes from parsing the stored PlayerInventory string, so SelectedItemCellNumToDrop
	/// must be a valid index into that list or the lookup throws.
	/// </summary>
	void UpdateDisplay()
	{
		var PlayerInventoryString = GameMemory.GetString(CurrentGame.instance.CURRENT_GAME_ID, "PlayerInventory");
		List<Inventory_Item> originalInventory = InventoryItemFunctions.ParseInventoryItemsFromString(PlayerInventoryString);
		
		int SelectedItemCellNumToDrop = GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID, "SelectedItemCellNumToDrop");
		// currItem is kept so the Yes branch can still name the item after DropSelectedItem has
		// run.
		currItem = originalInventory[SelectedItemCellNumToDrop];
		
		int guiItemAmount = currItem.ItemAmount;
		string guiItemName = currItem.ItemName;
		
		TitleText.text = Languages.instance.Translate("Are you sure") + "..?";
		DescriptionText.text = Languages.instance.Translate("Are you sure you would like to drop") + " " + guiItemAmount + " x " + guiItemName;
		
		// Set buttons text
		GameObject.Find("OverlapConfirmButton").GetComponentInChildren<GUIText>().text = Languages.instance.Translate("Yes");
		GameObject.Find("OverlapDeclineButton").GetComponentInChildren<GUIText>().text = Languages.instance.Translate("No");
	}
	
	public void WindowButtonFired(string _name)
	{
		if (_name == "OverlapDeclineButton")
		{
			GameObject.Find("Button_Config_Window").GetComponent<ButtonActionToggleWindowPanel>().Action();
			
		} else if (_name == "OverlapConfirmButton") {
			
			// Hides the selected border
			GameObject playerInventoryPanelObject = GameObject.FindWithTag("InventoryPanel");
			// The inventory panel may not be open, so the border is hidden only when an object
			// tagged InventoryPanel is found.
			if (playerInventoryPanelObject != null) {
				playerInventoryPanelObject.GetComponent<PlayerInventoryPrefab>().SelectedItemBorder.SetActive(false);
			}
			
			
			// Drop it
			InventoryItemFunctions.DropSelectedItem();
			GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "CurrentSelectedItemDetails", string.Empty);
			GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "CurrentSelectedItemDetailsCellNum", -1);
			
			
			// Message
			int guiItemAmount = currItem.ItemAmount;
			string guiItemName = string.Empty;
			// An amount of 1 uses ItemName; any other amount uses PluralName.
			if (guiItemAmount == 1) {
				guiItemName = currItem.ItemName;
			} else {
				guiItemName = currItem.PluralName;
			}
			ChatFunctions.AddChatMessage("game", Languages.instance.Translate("You dropped") + " " + guiItemAmount + " " + guiItemName + ".");
			
			
			// Remove window and overlay
			GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel(string.Empty, string.Empty, "Back", string.Empty);
		}
	}
}
