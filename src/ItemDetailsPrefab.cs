/*
 * Fills the item details panel for the inventory cell whose item string GameMemory holds, and acts
 * on the panel's usage buttons. UpdateDisplay records which panel opened the details, parses the
 * stored string and hands the first item to SetupDisplay. SetupDisplay writes the icon, name,
 * description, amount, effects, health bar and clothing bonuses into scene objects found by name,
 * then labels the buttons by panel. ItemDetailsButtonFired later reads a button's label back, so
 * the labels set here decide which action a press runs.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemDetailsPrefab : MonoBehaviour
{
	public enum CurrentStates
	{
		None,
		Menu, 
		Game
	}
	
	/// <summary>
	/// Item parsed on the latest UpdateDisplay; only SetupDisplay reads it, while the button
	/// actions work from the stored cell number.
	/// </summary>
	Inventory_Item selectedItem;
	public GameObject ThisHealthBar  , ThisWornIcon;
	/// <summary>
	/// "InventoryPanel" and "ItemInventoryPanel" choose the button labels and the Move target; any
	/// other value leaves the buttons as they were.
	/// </summary>
	public string currentPanel;
	public Texture2D transparentTexture;
	public GameObject ClothingDetailsObject;
	public GameObject[] UsageButtons; //0 and 1 are the 2 buttons that are always active. 2 is for the wear button 
	public CurrentStates CurrentState;

	bool hasLoaded;
	float _progressBarFullSize = 0.0491675f; //this is the max size for the health bar

	/// <summary>
	/// While hasLoaded is false and the name text is empty, the panel is filled with an empty panel
	/// name, which sets the item fields but no button labels.
	/// </summary>
	void Update ()
	{
		if(!hasLoaded && GameObject.Find("ItemDetailsNameText").GetComponent<GUIText>().text == string.Empty)
		{
			UpdateDisplay(string.Empty);
		}
	}
	
	
	/// <summary>
	/// The item is re-read from GameMemory on every call rather than passed in, so its details
	/// string must be stored before calling.
	/// </summary>
	public void UpdateDisplay(string _panelType)
	{
		currentPanel = _panelType;
		
		selectedItem = GetInventoryItemFromPlayerPrefsString ();
		
		SetupDisplay ();
	}
	
	void SetupDisplay ()
	{
		GameObject.Find("ItemDetailsImageIcon").GetComponent<GUITexture>().texture = selectedItem.ItemTexture;
		
		
		//sort out the name
		string amountText = string.Empty;
		// Non-degradable items show CurrentHealth in brackets after the name, e.g. name "X" with
		// CurrentHealth 3 gives "X(3)"; degradable items show it as the bar instead.
		if(!selectedItem.ItemDegradable && selectedItem.CurrentHealth > 0)
		{
			amountText = "(" + selectedItem.CurrentHealth + ")";
		}
		GameObject.Find("ItemDetailsNameText").GetComponent<GUIText>().text = selectedItem.ItemName + amountText;
		
		//sort out description
		GameObject.Find("ItemDetailsDescriptionText").GetComponent<GUIText>().text 
			= Languages.instance.Translate(selectedItem.ItemDescription);
		
		
		//amount
		if(selectedItem.ItemAmount > 1)
		{
			GameObject.Find("ItemDetailsAmountText").GetComponent<GUIText>().text = selectedItem.ItemAmount.ToString();
		}
		else
		{
			GameObject.Find("ItemDetailsAmountText").GetComponent<GUIText>().text = string.Empty;
		}
		
		//sort out the bottom part
		for(int i = 0; i < 5; i++)
		{
			GameObject.Find("PositiveEffectItemText " + i).GetComponent<GUIText>().text = string.Empty;
			GameObject.Find("NegativeEffectItemText " + i).GetComponent<GUIText>().text = string.Empty;
		}
		
		// Effects are flat name, value pairs, one pair per row: a list ["A", "5"] writes "+5 A"
		// into row 0. The list needs an even count and at most ten entries, since index i+1 and
		// row i/2 are read.
		for(int i = 0; i < selectedItem.PositiveEffects.Count; i+=2)
		{
			GameObject.Find("PositiveEffectItemText " + (i/2)).GetComponent<GUIText>().text 
				= "+" + 
					selectedItem.PositiveEffects[i+1] + " " + 
					selectedItem.PositiveEffects[i];
		}
		
		for(int i = 0; i < selectedItem.NegativeEffects.Count; i+=2)
		{
			GameObject.Find("NegativeEffectItemText " + (i/2)).GetComponent<GUIText>().text 
				= "-" + 
					selectedItem.NegativeEffects[i+1] + " " + 
					selectedItem.NegativeEffects[i];
		}
		
		//health 
		if(selectedItem.ItemDegradable)
		{
			ThisHealthBar.SetActive(true);
			// Casting before dividing keeps the fraction: CurrentHealth 50 of ItemMaxHealth 100
			// gives 0.5, so the bar is 0.5 × 0.0491675 ≈ 0.0246 wide.
			float percentThrough = (float)selectedItem.CurrentHealth / (float)selectedItem.ItemMaxHealth;
			
			Transform healthBar = GameObject.Find("CellHealthBARItemDetails").transform;		
			healthBar.localScale = new Vector3(percentThrough * _progressBarFullSize, healthBar.localScale.y, healthBar.localScale.z);	
		}
		else
		{
			ThisHealthBar.SetActive(false);
		}
		
		// The worn icon is reset to the transparent texture on every display.
		ThisWornIcon.GetComponent<GUITexture>().texture = transparentTexture;

		// The four bonus lines are shown only for items that have a clothing slot.
		if(selectedItem.InventoryClothingItemSlot != Inventory_Item.InventoryClothingSlot.None)
		{
			ClothingDetailsObject.SetActive(true);


			GameObject.Find("ArmorBonus").GetComponent<GUIText>().text 
				= "Armor bonus: " + selectedItem.ArmorBonusWorn + "%";
			
			GameObject.Find("TemperatureBonus").GetComponent<GUIText>().text
				= "Temperature bonus: " + selectedItem.TempBonusWorn + "%";
			GameObject.Find("StaminaBonus").GetComponent<GUIText>().text
				= "Stamina bonus: " + selectedItem.StaminaBonusWorn + "%";
			GameObject.Find("RadiationBonus").GetComponent<GUIText>().text
				= "Radation bonus: " + selectedItem.RadiationBonusWorn + "%";

		}
		else
		{
			ClothingDetailsObject.SetActive(false);
		}

		//taking and storing
		//Player inventory on the left, item inventory on the right
		if(currentPanel == "InventoryPanel")
		{
			// The first two buttons are labelled only when button 1 is inactive or still shows a
			// container item's Take, so labels already set for this panel are kept.
			if(!UsageButtons[1].activeInHierarchy || UsageButtons[1].GetComponentInChildren<GUIText>().text == "Take")
			{
				
				// These labels are the strings ItemDetailsButtonFired matches, so renaming one
				// means changing both places.
				if(GameObject.FindWithTag("ItemInventoryPanel") != null)
				{
					//an item inventory is open
					//show drop and store buttons
					UsageButtons[0].SetActive(true);
					UsageButtons[0].GetComponentInChildren<GUIText>().text = "Drop";					
					
					UsageButtons[1].SetActive(true);
					UsageButtons[1].GetComponentInChildren<GUIText>().text = "Store";
				}
				else
				{
					//we're in the main game inventory
					//show move and drop					
					UsageButtons[0].SetActive(true);
					UsageButtons[0].GetComponentInChildren<GUIText>().text = "Move";

					UsageButtons[1].SetActive(true);
					UsageButtons[1].GetComponentInChildren<GUIText>().text = "Drop";
					
				}
				
			}
			//wearing
			if(selectedItem.InventoryItemTypeObject == Inventory_Item.InventoryItemType.Clothing)
			{
				if(PlayerFunctions.GetPlayerGender() == "male")
				{
					if(selectedItem.InventoryClothingItemType == Inventory_Item.InventoryClothingType.Male)
					{
						UsageButtons[2].SetActive(true);
						UsageButtons[2].GetComponentInChildren<GUIText>().text = "Wear";
						
					}
				}
				else if(	PlayerFunctions.GetPlayerGender() == "female" && 
						selectedItem.InventoryClothingItemType == Inventory_Item.InventoryClothingType.Female)
				{
					UsageButtons[2].SetActive(true);
					UsageButtons[2].GetComponentInChildren<GUIText>().text = "Wear";
				}
			}
			// Button 2 is hidden for anything but clothing of the player's gender, so a Wear button
			// left from an earlier item cannot be pressed.
			if(selectedItem.InventoryItemTypeObject != Inventory_Item.InventoryItemType.Clothing || selectedItem.InventoryClothingItemType.ToString().ToLower() != PlayerFunctions.GetPlayerGender())
			{
				if(UsageButtons[2].activeInHierarchy)
				{
					UsageButtons[2].GetComponentInChildren<GUIText>().text = string.Empty;
					UsageButtons[2].SetActive(false);

				}

			}


		}
		else if(currentPanel == "ItemInventoryPanel")
		{
			
			// In a container view the first two buttons are relabelled Move and Take on every
			// display, whatever they showed before.
			UsageButtons[0].SetActive(true);
			UsageButtons[0].GetComponentInChildren<GUIText>().text = "Move";

			UsageButtons[1].SetActive(true);
			UsageButtons[1].GetComponentInChildren<GUIText>().text = "Take";

			//wearing
			if(selectedItem.InventoryItemTypeObject == Inventory_Item.InventoryItemType.Clothing)
			{
				if(PlayerFunctions.GetPlayerGender() == "male")
				{
					if(selectedItem.InventoryClothingItemType == Inventory_Item.InventoryClothingType.Male)
					{
						UsageButtons[2].SetActive(true);
						UsageButtons[2].GetComponentInChildren<GUIText>().text = "Wear";
						
					}
				}
				else if(	PlayerFunctions.GetPlayerGender() == "female" && 
				        selectedItem.InventoryClothingItemType == Inventory_Item.InventoryClothingType.Female)
				{
					UsageButtons[2].SetActive(true);
					UsageButtons[2].GetComponentInChildren<GUIText>().text = "Wear";
				}
			}
			if(selectedItem.InventoryItemTypeObject != Inventory_Item.InventoryItemType.Clothing || selectedItem.InventoryClothingItemType.ToString().ToLower() != PlayerFunctions.GetPlayerGender())
			{
				if(UsageButtons[2].activeInHierarchy)
				{
					UsageButtons[2].GetComponentInChildren<GUIText>().text = string.Empty;
					UsageButtons[2].SetActive(false);

				}
				
			}
		}		
	}
	
	
	/// <summary>
	/// Parses the stored details string and returns the first item; if parsing yields no items,
	/// newItems[0] throws, so a details string must be stored before any display.
	/// </summary>
	Inventory_Item GetInventoryItemFromPlayerPrefsString ()
	{
		string currentCellDetails = GameMemory.GetString(CurrentGame.instance.CURRENT_GAME_ID, "CurrentSelectedItemDetails");		
		List<Inventory_Item> newItems = InventoryItemFunctions.ParseInventoryItemsFromString(currentCellDetails);		
		return newItems[0];
	}
	
	/// <summary>
	/// The object name holds an index after a space, e.g. "X 2" selects UsageButtons[2]; the action
	/// is then chosen from that button's current label, not from its index.
	/// </summary>
	public void ItemDetailsButtonFired (string _buttonName) 
	{
		int buttonNum = int.Parse (_buttonName.Split(' ')[1]);

		string currentButtonText = UsageButtons[buttonNum].GetComponentInChildren<GUIText>().text;
		
		if(currentButtonText == "Drop")
		{
			// Drop only records the cell and opens the ConfirmDropItem window; nothing is removed
			// at this point.
			int cellNum = GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID, 
		                              "CurrentSelectedItemDetailsCellNum");	
			
			GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, 
			               "SelectedItemCellNumToDrop",          
			               cellNum);
			
			//then pop up that "are you sure"	window		
			MainMenuManager mainMenuMgr = GameObject.Find("_Manager").GetComponent<MainMenuManager>();
			
			mainMenuMgr.ToggleWindowPanel(mainMenuMgr.LeftPanelString, 
			                              mainMenuMgr.RightPanelString, 
			                              mainMenuMgr.WindowString, 
			                              "ConfirmDropItem");	
			
		}
		else if(currentButtonText == "Wear")
		{
			// Wear acts at once on the stored cell, then asks the menu manager to go Back.
			int cellNum = GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID, 
		                              "CurrentSelectedItemDetailsCellNum");	
			
			InventoryItemFunctions.WearItem(cellNum);

			GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel(string.Empty, string.Empty, "Back", string.Empty);
		}
		else if(currentButtonText == "Move")
		{
			
			// Move goes to whichever inventory panel opened the details; with any other
			// currentPanel nothing happens.
			if(currentPanel == "InventoryPanel")
			{
				int cellNum = GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID, 
			                                "CurrentSelectedItemDetailsCellNum");						
				PlayerInventoryPrefab inv = GameObject.FindWithTag("InventoryPanel").
					GetComponent<PlayerInventoryPrefab>();
				
				inv.StartMovingInventoryItem(cellNum);
			}
			else if(currentPanel == "ItemInventoryPanel")
			{			
				int cellNum = GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID, 
			                                "CurrentSelectedItemDetailsCellNum");						
				
				ItemInventoryPrefab inv = GameObject.FindWithTag("ItemInventoryPanel").
					GetComponent<ItemInventoryPrefab>();
				
				inv.StartMovingInventoryItem(cellNum);
				
				
			}
			
		}
		else if(currentButtonText == "Take")
		{
			// Take needs an object tagged ItemInventoryPanel to be open.
			int cellNum = GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID, 
			                                "CurrentSelectedItemDetailsCellNum");						
			
			ItemInventoryPrefab inv = GameObject.FindWithTag("ItemInventoryPanel").
				GetComponent<ItemInventoryPrefab>();
			
			inv.TakeItemFromItemToPlayerInventory(cellNum);	
		
			
		}
		else if(currentButtonText == "Store")
		{
			int cellNum = GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID, 
			                                "CurrentSelectedItemDetailsCellNum");			
			
			// The target crate is whatever object the player's hit collider is currently touching,
			// so Store needs that object to carry an Item_Crate.
			Item_Crate crate = GameObject.Find("PlayerHitCollider").
				GetComponent<PlayerHitColliderInteractionController>().currentCollidingObject.
				GetComponent<Item_Crate>();
			
			InventoryItemFunctions.TakeItemFromPlayerToItemInventory(crate.CrateID, cellNum);
		}
	}
}
