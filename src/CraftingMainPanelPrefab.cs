using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Crafting grid with seven category tabs. It shows 12 items at a time and scrolls in steps of 4
/// (one row).
/// </summary>
public class CraftingMainPanelPrefab : MonoBehaviour
{
	public GameObject TabTypeText;			// the type of list displayed, e.g, "Building"
	public GameObject UpScrollArrow;		// button to scroll items up
	public GameObject DownScrollArrow;		// button to scroll items down

	public Texture2D InactiveTabTexture;	// the default background behind the tab texture
	public Texture2D ActiveTabTexture;		// the background image behind the currently selected tab
	
	public GameObject[] TabsObjects;		// basically a list of all the clickable tabs in the menu
	
	public GameObject[] CraftableItems;		// all inventory items the player can currently craft (the backpack's visible in a grid - each has a "CraftingMainPanelItemDetailsButton" script on them that detects finger touches)
	private List<Inventory_Item> currentTabCraftableItems;					// the full list of crafting items (e.g, only crafting building items)
	private List<Inventory_Item> currentVisibleTabCraftableItems;			// the visible items on screen (a scrollable part of "currentTabCraftableItems")
	private int startFromItemNumber;		// which item in the list to start from
	private bool refreshingItems = false;	// start it set to false so that the list won't be refreshed (then it will be as seen in "Update")
	
	private int currentTab = 0;				// which tab is currently selected - start with the first one

	/// <summary>
	/// The order must match the indices in CalculatePossibleRecipesFromInventory and the "CraftTab
	/// N" object names.
	/// </summary>
	private string[] tabNames = {"Tools", "Miscellaneous", "Building", "Weaponry", "Materials", "Male Clothing", "Female Clothing"};	// these names are listed in the tab type text
	
	public Texture2D TransparentTexture;	// used to make the male / female swaps transparent when they are not displayed
	public Texture2D MaleTexture;			// used to make the inventory items with "gender" enabled show male (the icon)
	public Texture2D FemaleTexture;			// used to make the inventory items with "gender" enabled show female (the icon)
	
	void Start()
	{
		// Only clamps the stored tab. Start always opens tab 0 regardless of what is stored.
		if (GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID, "CurrentSelectedCraftingTab") < 1){
			GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "CurrentSelectedCraftingTab", 0);
		}
		
		LoadTab(0);
	}
	

	// load up the clicked on tab
	public void LoadTab (int _currentTab)
	{
		currentTab = _currentTab;
		
		// Every tab change scrolls back to the top of the list.
		startFromItemNumber = 0;	// go back to the top of the list
		
		// set all tab textures back to normal
		foreach (GameObject _tabObject in TabsObjects){
			_tabObject.GetComponent<GUITexture>().texture = InactiveTabTexture;
		}
		
		TabsObjects[_currentTab].GetComponent<GUITexture>().texture = ActiveTabTexture;	// set the texture of the current tab to the "selected" color scheme
		
		// calculate possible recipes for this type of item
		CalculatePossibleRecipesFromInventory(_currentTab);
	}
	
	// calculate possible recipes from inventory
	void CalculatePossibleRecipesFromInventory (int _currentTab)
	{
		// An index outside 0–6 keeps the previous tab's list. LoadTab would already have failed on
		// TabsObjects for such an index.
		if (_currentTab == 0){
			currentTabCraftableItems = CraftingRecipes.GetCraftableItems("tools");
		} else if (_currentTab == 1){
			currentTabCraftableItems = CraftingRecipes.GetCraftableItems("misc");
		} else if (_currentTab == 2){
			currentTabCraftableItems = CraftingRecipes.GetCraftableItems("building");
		} else if (_currentTab == 3){
			currentTabCraftableItems = CraftingRecipes.GetCraftableItems("weaponry");
		} else if (_currentTab == 4){
			currentTabCraftableItems = CraftingRecipes.GetCraftableItems("materials");
		} else if (_currentTab == 5){
			currentTabCraftableItems = CraftingRecipes.GetCraftableItems("male clothing");
		} else if (_currentTab == 6){
			currentTabCraftableItems = CraftingRecipes.GetCraftableItems("female clothing");
		}
		
		// The grid is rebuilt in the next Update, not here.
		refreshingItems = true;	// calculate the full list, then the visible part "currentVisibleTabCraftableItems" (in update)
	}
	
	// update list of craftable items (shows which items are presently visible - and enable display of the visible items)
	void Update()
	{
		// refresh the item list
		if (refreshingItems){
			int _currentCell = 0;
			currentVisibleTabCraftableItems = new List<Inventory_Item>();
			
			// first enable all crafting menu items
			for (int i = 0; i < 12; i++){	// the max number of items to display at once is "12"
				// Re-enables the cells first, because earlier refreshes may have hidden the
				// trailing ones.
				if (i < CraftableItems.Length){
					CraftableItems[i].SetActive(true);	// enable each item's scripts and display them (they are backpack items, each represents a crafting item)
				}
			}
			
			// load the currently visible crafting items - starting at start, ending at start + max cells
			for (int i = startFromItemNumber; i < currentTabCraftableItems.Count && i < startFromItemNumber + 12; i++){
				currentVisibleTabCraftableItems.Add (currentTabCraftableItems[i]);	// add the visible item to the list of currently displayed items
				
				// set the crafting item's texture
				GameObject.Find("CraftItemImage "+_currentCell.ToString()).GetComponent<GUITexture>().texture = currentTabCraftableItems[i].ItemTexture;
				// A zero amount marks a view-only recipe. The cell stays visible so its recipe can
				// still be opened.
				if (currentTabCraftableItems[i].ItemAmount == 0){	// if the item amount is set to 0, you can't craft this item, which is just to "see" it and it's crafting recipe
					GameObject.Find("CraftItem "+_currentCell.ToString()).GetComponent<CraftingMainPanelItemDetailsButton>().SetActive(false);
				}
				
				// display the gender of the item (if clothing)
				if (currentTabCraftableItems[i].InventoryItemTypeObject == Inventory_Item.InventoryItemType.Clothing){
					if (currentTabCraftableItems[i].InventoryClothingItemType == Inventory_Item.InventoryClothingType.Male){
						GameObject.Find("GenderItemImage "+_currentCell.ToString()).GetComponent<GUITexture>().texture = MaleTexture;
					} else {
						GameObject.Find("GenderItemImage "+_currentCell.ToString()).GetComponent<GUITexture>().texture = FemaleTexture;
					}
					
					// also show the clothing slot (hand, head, back, etc)
					GameObject.Find("ClothingSlotText "+_currentCell.ToString()).GetComponent<GUIText>().text = currentTabCraftableItems[i].InventoryClothingItemSlot.ToString();
				} else {
					GameObject.Find("GenderItemImage "+_currentCell.ToString()).GetComponent<GUITexture>().texture = TransparentTexture;
					GameObject.Find("ClothingSlotText "+_currentCell.ToString()).GetComponent<GUIText>().text = string.Empty;
				}
				
				_currentCell++;
			}
			
			// if there are empty parts instead of more items, disable the crafting item panel (so it won't be viewed / clicked on)
			if (_currentCell < 12){
				for (int i = _currentCell; i < 12; i++){
					CraftableItems[i].SetActive(false);	// remove empty item
				}
			}
	
			
			// The tab title shares space with the up arrow, so it is only shown at the top of the
			// list.
			if (startFromItemNumber == 0){
				UpScrollArrow.SetActive(false);
				TabTypeText.SetActive(true);	// only show the name of the tab list if the scrolling is set to the top of the list
				TabTypeText.GetComponent<GUIText>().text = Languages.instance.Translate(tabNames[currentTab]);	// show the tab's name
			} else {
				UpScrollArrow.SetActive(true);
				TabTypeText.SetActive(false);
			}
			
			if (startFromItemNumber + 12 < currentTabCraftableItems.Count){
				DownScrollArrow.SetActive(true);
			} else {
				DownScrollArrow.SetActive(false);
			}
			
			refreshingItems = false;
		}
	}
	
	// called from InventoryCellEffect, on the buttons tagged "CraftingScrollPanelButton"
	// this function alters the "startFromItemNumber" variable to be 4 less (for up), or 4 more (for down), max of items to show is 12
	public void ScrollItems(string _dir)
	{
		if (_dir == "Up"){
			startFromItemNumber -= 4;
			if (startFromItemNumber < 0){
				startFromItemNumber = 0;
			}
		} else if (_dir == "Down"){
			startFromItemNumber += 4;
			// The start is clamped to Count, not Count minus 12, so scrolling down can leave a
			// page with few or no items.
			if (startFromItemNumber > currentTabCraftableItems.Count){
				startFromItemNumber = currentTabCraftableItems.Count;
			}
		}
		
		refreshingItems = true;	// so that the list of visible items will update
	}
	

	// this function returns the player prefs inventory item string depending on which button is pressed, which is saved as the crafting item to display in details menu 
	public string GetThisInventoryItemString (int _buttonNumber)
	{
		// Indexes the visible page, so the button number is a cell index, not a position in the
		// full list.
		Inventory_Item _tempItem = this.currentVisibleTabCraftableItems[_buttonNumber];
		// The format is "ItemID;ItemAmount;CurrentHealth", the string that the details panel
		// parses.
		return _tempItem.ItemID.ToString() + ";" + _tempItem.ItemAmount.ToString() + ";" + _tempItem.CurrentHealth.ToString();
	}
}
