using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Details panel for one craftable item. It is filled from the "CurrentSelectedCraftableItem"
/// string in GameMemory and holds the batch size the player chooses.
/// </summary>
public class CraftingItemDetailsPrefab : MonoBehaviour
{
	public GameObject CraftQuantityButton;			// "x10"
	public GameObject CraftDetailsRecipeButton;		// "Details / Recipe"
	public GameObject CraftStartButton;				// "Craft"
	public GameObject CraftButtonQuantityChange;	// the "+ -" buttons for changing how many to craft
	public GameObject NameText;						// item name
	public GameObject DescriptionText;				// item description
	public GameObject ItemTexture;					// the gamerui item texture (8, 3, it is a child texture of gamebackpacksextra)
	public GameObject ItemWornTexture;				// the gamerui item worn texture (3, -4, it used if this item is worn)
	public GameObject ItemCraftedAmountText;		// the number of items you will receive upon crafting
	public Texture2D transparentTexture;			// this is used for a texture's transparent color

	public GameObject NegativePositiveEffectsParent;	// the stuff that displys positive / negative effects
	public GameObject RecipeParent;						// the gui stuff (quantity, icon, name) that displays the recipe
	public GameObject TimeIcon;							// the craft time icon will not render when crafting just 1 item

	private Inventory_Item selectedItem;		// inventory item selected in the crafting panel - loads this item's details
	
	public GameObject PurchaseFullGameHolderObject;		// the gui stuff that displays if the game is free & the item requires full version
	public GameObject AmountUsageHolderObject;			// the gui amountstuff that displays if the item is consumable
	public GameObject ClothingDetailsObject;			// the gui clothing stuff - insulation, etc, only enabled if this item is clothing
	
	private string currentlyViewing = "Recipe";	// either "Recipe" or "NegativePositiveEffects" - toggles which thing is displaying. this item will reset to "Recipe" when a new item is crafted
	/// <summary>
	/// Kept between 1 and the item's ItemAmount by ChangeQuantityToCraft, and reset to 1 when a
	/// different item is selected.
	/// </summary>
	public int currentAmountToCraft = 1;		// how many items to craft - this one increments / decrements when the player makes it so
	
	void Start()
	{
		// translate craft button
		GameObject _craftButton = GameObject.Find("CraftItemDetailsButton Craft");
		if (_craftButton != null){
			_craftButton.GetComponentInChildren<GUIText>().text = Languages.instance.Translate("Craft") + "!";
		}
	}
	
	// update details panel that has detailed crafting specifics
	public void UpdateDisplay (string _panelType)
	{
		// if the currently selected item is null, load it from player prefs
		if (selectedItem == null){
			selectedItem = GetCraftableItemFromPlayerPrefsString();
		// if the player prefs string is different, that means it should refresh to the new one... so load that item from player prefs
		} else if (selectedItem.ItemName != GetCraftableItemFromPlayerPrefsString().ItemName){
			selectedItem = GetCraftableItemFromPlayerPrefsString();
			currentAmountToCraft = 1;	// reset the held batch to make more amount of this item
		}
		
		SetupDisplay();
	}
	
	void SetupDisplay()
	{
		// if this item requires the full version of the game, show the "purchase full copy" area
		if (selectedItem.RequiresFullVersion){
			if (GameObject.Find("_Manager").GetComponent<MainMenuManager>().IS_FREE_GAME){
				PurchaseFullGameHolderObject.SetActive(true);
			} else {
				PurchaseFullGameHolderObject.SetActive(false);	// don't show the purchase full version area if the player has already purchased it
			}
		} else {
			PurchaseFullGameHolderObject.SetActive(false);
		}
		
		// set the item's texture, name, and description
		ItemTexture.GetComponent<GUITexture>().texture = selectedItem.ItemTexture;
		NameText.GetComponent<GUIText>().text = selectedItem.ItemName;
		DescriptionText.GetComponent<GUIText>().text = selectedItem.ItemDescription;
		ItemCraftedAmountText.GetComponent<GUIText>().text = (selectedItem.AmountCrafted * currentAmountToCraft).ToString();	// show the number of items to receive when crafted

		// toggle craft quantity button & change quantity - enabled / disabled
		if (selectedItem.ItemAmount < 1){	// if the amount that can be crafted is less than 1, craft nothing and your batch should be 0
			if (CraftQuantityButton.GetComponentInChildren<GUIText>() != null){
				CraftQuantityButton.GetComponentInChildren<GUIText>().text = "0";
			}
			CraftStartButton.SetActive(false);
			CraftButtonQuantityChange.SetActive(false);
		} else {
			CraftStartButton.SetActive(true);
			CraftButtonQuantityChange.SetActive(true);
			CraftQuantityButton.GetComponentInChildren<GUIText>().text = currentAmountToCraft.ToString();
		}
		
		// if you have positive or negative effects enabled for details, show the toggle
		if (selectedItem.PositiveEffects.Count > 0 || selectedItem.NegativeEffects.Count > 0){
			CraftDetailsRecipeButton.SetActive(true);
			
			if (currentlyViewing == "Recipe"){
				CraftDetailsRecipeButton.GetComponentInChildren<GUIText>().text = "View Details";
			} else if (currentlyViewing == "NegativePositiveEffects"){
				CraftDetailsRecipeButton.GetComponentInChildren<GUIText>().text = "View Recipe";
			}
		} else {
			currentlyViewing = "Recipe";	// set it to display "Recipe" if there are no details to show
			CraftDetailsRecipeButton.SetActive(false);
		}
		
		if (currentlyViewing == "Recipe"){
			// enable this stuff
			RecipeParent.SetActive(true);
			
			// set all text to blank / textures to transparent 
			for (int i = 0; i < 7; i++){			// max is 7
				GameObject.Find("RecipeText " + i.ToString()).GetComponent<GUIText>().text = string.Empty;
				GameObject.Find("RecipeIcon " + i.ToString()).GetComponent<GUITexture>().texture = transparentTexture;
			}
			
			// set the amount of items needed to craft (multiplied by how many are desired to be crafted)
			List<Inventory_Item> itemsNeededToCraft = selectedItem.ItemsNeededToCraft;
			// A recipe with more than seven ingredients would look for a "RecipeText 7" object
			// that the clearing loop above does not reach.
			for (int i = 0; i < itemsNeededToCraft.Count; i++){
				int _amountOfItemCraft = itemsNeededToCraft[i].ItemAmount * currentAmountToCraft;
				if (itemsNeededToCraft[i].DoesDeductWhenCrafted == false){
					_amountOfItemCraft = 1;
				}
				GameObject.Find("RecipeText " + i.ToString()).GetComponent<GUIText>().text = _amountOfItemCraft.ToString() + " " + itemsNeededToCraft[i].ItemName;
				GameObject.Find("RecipeIcon " + i.ToString()).GetComponent<GUITexture>().texture = itemsNeededToCraft[i].ItemTexture;
				
				// if you don't have enough of a certain item, the text should turn red and you will hopefully need to craft more
				if (InventoryItemFunctions.GetTotalItemAmountInInventory(itemsNeededToCraft[i]) < _amountOfItemCraft){
					GameObject.Find("RecipeText " + i.ToString()).GetComponent<GUIText>().color = new Color(1.0f, 0.27f, 0.27f, 1.0f);
				} else { 
					GameObject.Find("RecipeText " + i.ToString()).GetComponent<GUIText>().color = new Color(0.27f, 1.0f, 0.454f, 1.0f);
				}
			}

			// calculate crafting time: the per-item crafting time
			int _craftingTime = (int)selectedItem.CraftTimePer;
			
			// if the crafting time is greater than 0, the time per item will be lowered according to the player's crafting level (but at least 1), then multiplied by the amount that is crafted
			if (_craftingTime > 0){
				_craftingTime = _craftingTime - (PlayerLevelFunctions.GetPlayerLevel("Crafting") / _craftingTime) + 1;
				if (_craftingTime < 1){
					_craftingTime = 1;
				}
				_craftingTime = _craftingTime * currentAmountToCraft;
				
				TimeIcon.SetActive(true);
				GameObject.Find("CraftTimeText").GetComponent<GUIText>().text = _craftingTime.ToString() + " " + Languages.instance.Translate("seconds");	// set the crafting time text
			} else {
				TimeIcon.SetActive(false);
			}
			
			// experience reward loadup * amount crafted
			int _experienceGainAmount = selectedItem.ExperienceGainAmount * currentAmountToCraft;
			
			GameObject.Find("ExpText").GetComponent<GUIText>().text = _experienceGainAmount.ToString() + " experience";
			GameObject.Find("DamageMultText").GetComponent<GUIText>().text = selectedItem.DamageMultiplier.ToString() + "x DMG"; 
			
			// if the item to craft is wearable clothing, calculate it's craftable detail ranges
			if (selectedItem.InventoryClothingItemSlot != Inventory_Item.InventoryClothingSlot.None){
				ClothingDetailsObject.SetActive(true);
				
				GameObject.Find("ArmorBonus").GetComponent<GUIText>().text = "Armor bonus: " + selectedItem.ArmorBonusWorn.ToString() + "%";
				GameObject.Find("TemperatureBonus").GetComponent<GUIText>().text = "Temperature bonus: " + selectedItem.TempBonusWorn.ToString() + "%";
				GameObject.Find("StaminaBonus").GetComponent<GUIText>().text = "Stamina bonus: " + selectedItem.StaminaBonusWorn.ToString() + "%";
				GameObject.Find("RadiationBonus").GetComponent<GUIText>().text = "Radiation bonus: " + selectedItem.RadiationBonusWorn.ToString() + "%";
			} else {
				ClothingDetailsObject.SetActive(false);
			}
		} else {
			RecipeParent.SetActive(false);
		}
		
		if (currentlyViewing == "NegativePositiveEffects"){
			NegativePositiveEffectsParent.SetActive(true);
			
			// set's positive & negative effects
			// - set all text to blank by default
			for (int i = 0; i < 5; i++){
				GameObject.Find("PositiveEffectItemText " + i.ToString()).GetComponent<GUIText>().text = string.Empty;
				GameObject.Find("NegativeEffectItemText " + i.ToString()).GetComponent<GUIText>().text = string.Empty;
			}
			
			// - set the text by increasing the item number of either positive / negative effects by 2 (it's a List<string,int,string,int,etc), and further increase it by 1 to load the number
			for (int i = 0; i < selectedItem.PositiveEffects.Count; i += 2){
				GameObject.Find("PositiveEffectItemText " + (i / 2).ToString()).GetComponent<GUIText>().text = "+" + selectedItem.PositiveEffects[i + 1] + " " + selectedItem.PositiveEffects[i];
			}
			for (int i = 0; i < selectedItem.NegativeEffects.Count; i += 2){
				GameObject.Find("NegativeEffectItemText " + (i / 2).ToString()).GetComponent<GUIText>().text = "-" + selectedItem.NegativeEffects[i + 1] + " " + selectedItem.NegativeEffects[i];
			}
		} else {
			NegativePositiveEffectsParent.SetActive(false);
		}
		
		// do item wear texture
		ItemWornTexture.GetComponent<GUITexture>().texture = transparentTexture;
		
		// enable / disable the use amount stuff
		if (selectedItem.ItemIsStackable == false){
			AmountUsageHolderObject.SetActive(false);
		} else {
			if (selectedItem.ItemAmount > 0){
				AmountUsageHolderObject.SetActive(true);
			} else {
				AmountUsageHolderObject.SetActive(false);
			}
		}
	}
	
	// convert the player prefs string to an Inventory_Item item using "InventoryItemFunctions")
	Inventory_Item GetCraftableItemFromPlayerPrefsString()
	{
		// load or parse item from player prefs
		string _itemString = GameMemory.GetString(CurrentGame.instance.CURRENT_GAME_ID, "CurrentSelectedCraftableItem");
		List<Inventory_Item> _tempList = InventoryItemFunctions.ParseInventoryItemsFromString(_itemString);
		return _tempList[0];	// return the first item ("ParseInventoryItemsFromString" returns a list just for consistancy's sake)
	}
	
	// when player hits "Details / Recipe" button, this function is called in "CraftingItemDetailsDetailsRecipeBtn.cs" - switches view of the item between details / recipe
	public void ToggleDetailsRecipe()
	{
		if (currentlyViewing == "Recipe"){
			currentlyViewing = "NegativePositiveEffects";
		} else if (currentlyViewing == "NegativePositiveEffects"){
			currentlyViewing = "Recipe";
		}
		
		UpdateDisplay(string.Empty);
	}
	
	// when player hits the + or - buttons, change the amount they desire to craft
	public void ChangeQuantityToCraft (string _addRemove)
	{
		// increment or decrement the amount to craft variable - also make sure it's within the amount of items they can craft
		if (_addRemove == "AddQuantity"){
			if (selectedItem.ItemIsStackable){
				currentAmountToCraft++;
				// If ItemAmount is 0, this cap would drop the batch to 0.
				if (currentAmountToCraft > selectedItem.ItemAmount){
					currentAmountToCraft = selectedItem.ItemAmount;
				}
				UpdateDisplay(string.Empty);	// update the display again (mostly the recipe & amount of items created)
			}
		} else if (_addRemove == "RemoveQuantity"){
			currentAmountToCraft--;
			if (currentAmountToCraft < 1){
				currentAmountToCraft = 1;
			}
			UpdateDisplay(string.Empty);	// update the display again (mostly the recipe & amount of items created)
		}
	}
	
	// called from CraftingItemDetailsCraftButton
	public void StartCraft()
	{
		// check to see if the player has all materials in their inventory for crafting, alter their inventory to subtract the crafted materials 
		Inventory_Item _itemToDeduct = GetCraftableItemFromPlayerPrefsString();	// a fresh copy, so the selected item keeps its craftable maximum and recipe
		_itemToDeduct.ItemAmount = currentAmountToCraft;	// change the item amount to the item crafting amount
		
		bool hasAllMaterials = CraftingRecipes.DeductItemRecipeFromInventory(_itemToDeduct);
		if (!hasAllMaterials){
			return;
		}
		
		// get the item crafted according to the amount, and put it into the player prefs
		string _currentItemString = InventoryItemFunctions.ChangeItemAmountReturnItemString(selectedItem, currentAmountToCraft);
				
		// get timestamp, get crafting time length (per item crafted * crafting level), get the amount of total time - time wait time
		int _timeStamp = TimeFunctions.GetUnixTimestamp();
		int _craftTimePerLowered = (int)selectedItem.CraftTimePer;
		if (_craftTimePerLowered > 0){
			_craftTimePerLowered = _craftTimePerLowered - (PlayerLevelFunctions.GetPlayerLevel("Crafting") / _craftTimePerLowered) + 1;
			if (_craftTimePerLowered < 1){
				_craftTimePerLowered = 1;
			}
		}
		int _craftTimePerToWait = _craftTimePerLowered * currentAmountToCraft;
		int _finishTimeStamp = _timeStamp + _craftTimePerToWait;
		
		// crafting is fast if you're an admin - 1 second
		if (GameObject.Find("_Manager").GetComponent<MainMenuManager>().IS_ADMIN){
			_finishTimeStamp = _timeStamp + 1;
		}
		// crafting is fast if you're in creative mode - 1 second
		if (GameMemory.GetString(CurrentGame.instance.CURRENT_GAME_ID, "CurrentMode") == "creative"){
			_finishTimeStamp = _timeStamp + 1;
		}
		
		// save current crafting stuff in player prefs
		GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "CurrentCraftingItem", _currentItemString);
		GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "CraftingFinishTime", _finishTimeStamp);
		GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "CraftingStartTime", _timeStamp);
		GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "CraftingTotalTime", _craftTimePerToWait);
		
		// start crafting for menus to join in, and display the current crafting menu
		GameObject.Find("GameCrafting").GetComponent<GameCraftingWidget>().StartCrafting();
		GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel(string.Empty, string.Empty, "Back", string.Empty);
		
		// also make current crafting menu visible (this isn't necessary if it gets a player prefs crafting string while a game is loaded)
		GameObject.FindWithTag("CraftPanel").GetComponent<CraftingPanelPrefab>().StartCraftingProgress();
	}
	
}
