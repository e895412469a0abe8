using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Lists the brews for the current tab, twelve at a time, and keeps a second list of only the
/// visible ones so button numbers map back to items.
/// </summary>
public class BrewingMainPanelPrefab : MonoBehaviour
{
	const int MaxVisibleBrewableItems = 12; // How many recipes fit on the panel at once
	
	public GameObject TabTypeText; // displays the tab type
	public GameObject UpScrollArrow; // up arrow
	public GameObject DownScrollArrow; // down arrow
	public Texture2D InactiveTabTexture; // texture for the inactive tab
	public Texture2D ActiveTabTexture;   // texture for the active tab
	public GameObject[] TabsObjects; // the objects on the side of the panel
	public GameObject[] BrewableItems; // Objects that show the recipes on the screen
	/// <summary>
	/// Indexed by the tab number, so LoadTab only accepts tab numbers that have an entry here and
	/// in TabsObjects.
	/// </summary>
	string[] tabNames = new string[]{"Brews"};
	
	List<Inventory_Item> currentTabBrewableItems = new List<Inventory_Item>();
	List<Inventory_Item> currentVisibleTabBrewableItems = new List<Inventory_Item>();
	int startFromItemNumber = 0; // The index in the list from where we begin
	bool refreshingItems = false;
	int currentTab = 0;
	
	void Start()
	{
		// Check if current crafting tab is set to a tab that is not acceptable
		if (GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID, "CurrentSelectedBrewingTab") < 1) {
			GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "CurrentSelectedBrewingTab", 0);
		}
		
		LoadTab(0);
	}
	
	// Loads the brewing panel for the given tab
	public void LoadTab(int _currentTab)
	{
		currentTab = _currentTab;
		// Scrolling restarts from the top whenever a tab is loaded, so an offset from a longer
		// list never carries over.
		startFromItemNumber = 0;
		
		// Deactivate all buttons
		foreach (GameObject tab in TabsObjects)
		{
			tab.GetComponent<GUITexture>().texture = InactiveTabTexture;
		}
		
		// Activate the current tab
		TabsObjects[_currentTab].GetComponent<GUITexture>().texture = ActiveTabTexture;
		// Only marks the view for refresh; the widgets are rebuilt on the next Update.
		CalculatePossibleRecipesFromInventory(_currentTab);
	}
	
	// Loads the player inventory and tests it against the recipe list to see what we can craft
	void CalculatePossibleRecipesFromInventory(int _currentTab)
	{
		if (_currentTab == 0) // brews
		{
			currentTabBrewableItems = BrewingRecipes.GetBrewableItems("brews");
		}
		
		// Cause a refresh
		refreshingItems = true;
	}
	
	/// <summary>
	/// Rebuilding is deferred to one pass per frame, so several scroll or tab calls in a frame cost
	/// a single redraw.
	/// </summary>
	void Update()
	{
		// Refresh items on screen
		if (refreshingItems == true)
		{
			int guiItemCount = 0;
			currentVisibleTabBrewableItems = new List<Inventory_Item>();
			
			// First re-activate potential deactivated items
			for (int i=0; i<MaxVisibleBrewableItems; i++) {
				// Guards against a prefab with fewer than twelve item objects, though the later
				// deactivation loop still indexes all twelve.
				if (i < BrewableItems.Length)
					BrewableItems[i].SetActive(true);
			}
			
			// Render only visible items on screen
			for (int i=startFromItemNumber; i<currentTabBrewableItems.Count && i<startFromItemNumber+MaxVisibleBrewableItems; i++)
			{
				currentVisibleTabBrewableItems.Add(currentTabBrewableItems[i]);
				Inventory_Item iCurItem = currentTabBrewableItems[i];
				// Widgets are found by name, so scene objects must be named "BrewItemImage N" and
				// "BrewItem N" with N from 0 to 11.
				GameObject.Find("BrewItemImage " + guiItemCount).GetComponent<GUITexture>().texture = iCurItem.ItemTexture;
				
				// Set this item as inactive/not possible if needed
				if (iCurItem.ItemAmount == 0)
				{
					GameObject.Find("BrewItem " + guiItemCount).GetComponent<BrewingMainPanelItemDetailsButton>().SetActive(false);
				}
				
				guiItemCount++;
			}
			
			// Finally, deactivate the remaining portions of the menu
			if (guiItemCount < MaxVisibleBrewableItems)
			{
				for (int i = guiItemCount; i < MaxVisibleBrewableItems; i++)
				{
					BrewableItems[i].SetActive(false);
				}
			}
			
			// Display up arrow or menu type
			if (startFromItemNumber == 0) { // disable up arrow
				UpScrollArrow.SetActive(false);
				TabTypeText.SetActive(true);
				TabTypeText.GetComponent<GUIText>().text = Languages.instance.Translate(tabNames[currentTab]);
				
			} else { // enable up arrow
				UpScrollArrow.SetActive(true);
				TabTypeText.SetActive(false);
			}
			
			// Display the down arrow or disable it
			if (startFromItemNumber + MaxVisibleBrewableItems < currentTabBrewableItems.Count) { // enable down arrow
				DownScrollArrow.SetActive(true);
			} else { // disable down arrow
				DownScrollArrow.SetActive(false);
			}
							
			refreshingItems = false;	
		}
	}
	
	// Scroll four items at a time
	public void ScrollItems(string _dir)
	{
		if (_dir == "Up") {
			startFromItemNumber -= 4;
			if (startFromItemNumber < 0) 
			{
				startFromItemNumber = 0;
			}
		} else if (_dir == "Down") {
			// The cap is the item count, not count minus twelve, so repeated scrolling can reach
			// an empty page showing only the up arrow.
			startFromItemNumber += 4;
			if (startFromItemNumber > currentTabBrewableItems.Count) 
			{
				startFromItemNumber = currentTabBrewableItems.Count;
			}
		}
		
		// Cause a refresh
		refreshingItems = true;
	}
	
	// This is an action that returns the string of an inventory items details, to display
	public string GetThisInventoryItemString(int _buttonNumber)
	{
		Inventory_Item iCurItem = currentVisibleTabBrewableItems[_buttonNumber];
		
		return iCurItem.ItemID + ";" + iCurItem.ItemAmount + ";" + iCurItem.CurrentHealth;
	}
}
