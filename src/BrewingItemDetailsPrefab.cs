/*
 * Fills the brew details panel for the item stored in GameMemory under
 * CurrentSelectedBrewableItem, and starts a brew of it. UpdateDisplay reloads that item, resets
 * the quantity to 1 when the item name differs, and calls SetupDisplay to redraw the text,
 * buttons, recipe rows, time and experience. The button scripts call ToggleDetailsRecipe,
 * ChangeQuantityToBrew and StartBrew; each one changes currentlyViewing or currentAmountToBrew, or
 * starts a brew. StartBrew deducts the recipe, writes the brewing item and its timing into
 * GameMemory, closes the window and tells the brew panel to show progress.
 */
using UnityEngine;
using System.Collections.Generic;

public class BrewingItemDetailsPrefab : MonoBehaviour {
	
	public GameObject BrewQuantityButton;
	public GameObject BrewDetailsRecipeButton;
	public GameObject BrewStartButton;
	public GameObject BrewButtonQuantityChange;
	
	public GameObject NameText;
	public GameObject DescriptionText;
	public GameObject ItemTexture;
	public GameObject ItemWornTexture;
	public GameObject BrewAmountText;
	public Texture2D transparentTexture;
	public GameObject NegativePositiveEffectsParent;
	public GameObject RecipeParent;
	public GameObject TimeIcon;
	
	private Inventory_Item selectedItem;
	
	public GameObject AmountHolderObject;
	
	/// <summary>
	/// Holds either "Recipe" or "NegativePositiveEffects". It picks the toggle button's label and
	/// decides whether the recipe block is shown.
	/// </summary>
	private string currentlyViewing = "Recipe";
	/// <summary>
	/// Multiplies the crafted amount, the ingredient amounts, the brew time and the experience.
	/// ChangeQuantityToBrew keeps it at 1 or more and, when adding, no higher than
	/// selectedItem.ItemAmount.
	/// </summary>
	public int currentAmountToBrew = 1;
	
	private void Start () {
		GameObject tmpObj = GameObject.Find("BrewItemDetailsButton Brew");
		if (tmpObj != null){
			tmpObj.GetComponentInChildren<GUIText>().text = Languages.instance.Translate("Brew") + "!";
		}
	}

	/// <summary>
	/// _panelType is not read. The stored string is parsed again on every call so that a selection
	/// change is noticed.
	/// </summary>
	public void UpdateDisplay(string _panelType){
		if (selectedItem == null){
			selectedItem = GetBrewableItemFromPlayerPrefsString();
		}
		else if (selectedItem.ItemName != GetBrewableItemFromPlayerPrefsString().ItemName){
			selectedItem = GetBrewableItemFromPlayerPrefsString();
			// A different item resets the count, so a quantity chosen for the previous item does
			// not carry over.
			currentAmountToBrew = 1 ;
		}
		
		SetupDisplay ();
	}
	
	private void SetupDisplay () {
		ItemTexture.GetComponent<GUITexture>().texture = selectedItem.ItemTexture;
		NameText.GetComponent<GUIText>().text = selectedItem.ItemName;
		DescriptionText.GetComponent<GUIText>().text = selectedItem.ItemDescription;
		// For example, AmountCrafted 2 at quantity 3 shows 6.
		BrewAmountText.GetComponent<GUIText>().text = (selectedItem.AmountCrafted * currentAmountToBrew).ToString();
		
		//check that we have enough of the item to brew. if not, don't give them the brew option.
		if (selectedItem.ItemAmount < 1){
			// With none in stock the quantity reads 0, and both the start and quantity buttons are
			// hidden.
			if (BrewQuantityButton.GetComponentInChildren<GUIText>() != null){
				BrewQuantityButton.GetComponentInChildren<GUIText>().text = "0";
			}
			BrewStartButton.SetActive (false);
			BrewButtonQuantityChange.SetActive (false);
		}
		else {
			BrewStartButton.SetActive (true);
			BrewButtonQuantityChange.SetActive (true);
			BrewQuantityButton.GetComponentInChildren<GUIText>().text = currentAmountToBrew.ToString();
		}
		
		//show the details of recipe button if theis brew has positive and negative effects
		if (selectedItem.PositiveEffects.Count > 0 && selectedItem.NegativeEffects.Count > 0){
			BrewDetailsRecipeButton.SetActive (true);
			if (currentlyViewing == "Recipe"){
				BrewDetailsRecipeButton.GetComponentInChildren<GUIText>().text = "View Details";
			}
			else if (currentlyViewing == "NegativePositiveEffects"){
				BrewDetailsRecipeButton.GetComponentInChildren<GUIText>().text = "View Recipe";
			}
		}
		else{
			// Forcing Recipe here means an item without both effect lists always shows its recipe,
			// even if the previous item was in the effects view.
			currentlyViewing = "Recipe";
			BrewDetailsRecipeButton.SetActive (false);
		}
		
		
		if (currentlyViewing == "Recipe"){
			RecipeParent.SetActive (true);

			//clear text and texutre
			for (int x = 0; x < 7; x++){
				// Rows RecipeText 0 to 6 and RecipeIcon 0 to 6 are looked up by name. All seven
				// are blanked first so that rows from a longer previous recipe do not stay on
				// screen.
				GameObject.Find("RecipeText " + x.ToString()).GetComponent<GUIText>().text = string.Empty;
				GameObject.Find("RecipeIcon " + x.ToString()).GetComponent<GUITexture>().texture = transparentTexture;
			}
			
			//loop through and populate the recipe 
			List<Inventory_Item> itemsNeededToCraft = selectedItem.ItemsNeededToCraft;
			for (int x = 0; x < itemsNeededToCraft.Count; x++){
				// Ingredient needs scale with quantity: 2 per brew at quantity 3 needs 6.
				int itemAmountNeeded = itemsNeededToCraft[x].ItemAmount * currentAmountToBrew;
				GameObject.Find("RecipeText " + x.ToString()).GetComponent<GUIText>().text = itemAmountNeeded.ToString() + " " + itemsNeededToCraft[x].ItemName;
				GameObject.Find("RecipeIcon " + x.ToString()).GetComponent<GUITexture>().texture = itemsNeededToCraft[x].ItemTexture;
				
				// The row is tinted red when the total held in the inventory falls short of the
				// need, and green otherwise.
				if (InventoryItemFunctions.GetTotalItemAmountInInventory(itemsNeededToCraft[x]) < itemAmountNeeded){
					GameObject.Find("RecipeText " + x.ToString()).GetComponent<GUIText>().color = new Color(1.0f, 2.7f / 10.0f, 2.7f / 10.0f, 1.0f);
				}
				else {
					GameObject.Find("RecipeText " + x.ToString()).GetComponent<GUIText>().color = new Color(2.7f / 10.0f, 1.0f, 45.4f / 100.0f, 1.0f);
				}
				
			}
			 
			// This first product only decides whether a time is shown. The cast truncates
			// CraftTimePer, so a value below 1 gives 0 and hides the time icon.
			int tmpTimeToCraft = (int)selectedItem.CraftTimePer * currentAmountToBrew;

			if (tmpTimeToCraft > 0){
				// The per-brew time drops as the Brewing level rises, with a floor of 1. For
				// example, CraftTimePer 10 at level 25 gives 10 - 2 + 1 = 9 seconds, or 27 at
				// quantity 3. StartBrew uses the same formula, so the two must change together.
				tmpTimeToCraft = Mathf.Max(1, (int)selectedItem.CraftTimePer - (int)(PlayerLevelFunctions.GetPlayerLevel("Brewing") / selectedItem.CraftTimePer) + 1) * currentAmountToBrew;
				
				TimeIcon.SetActive (true);
				GameObject.Find("BrewTimeText").GetComponent<GUIText>().text = tmpTimeToCraft.ToString() + " " + Languages.instance.Translate("seconds");
			}
			else{
				TimeIcon.SetActive (false);
			}
			
			int tmpExpToGain = selectedItem.ExperienceGainAmount * currentAmountToBrew;
			GameObject.Find("ExpText").GetComponent<GUIText>().text = tmpExpToGain.ToString() + " experience";
		}
		else {
			RecipeParent.SetActive (false);
		}
		
		// The worn texture is cleared on every redraw.
		ItemWornTexture.GetComponent<GUITexture>().texture = transparentTexture;
		
		// Non-stackable items hide the amount holder, which matches ChangeQuantityToBrew refusing
		// to add for them.
		if (selectedItem.ItemIsStackable == false){
			AmountHolderObject.SetActive(false);
		}
		else {
			AmountHolderObject.SetActive(true);
		}
	}
	
	/// <summary>
	/// Returns only the first item parsed from the stored string.
	/// </summary>
	private Inventory_Item GetBrewableItemFromPlayerPrefsString () {
		string strTemp = GameMemory.GetString(CurrentGame.instance.CURRENT_GAME_ID, "CurrentSelectedBrewableItem");
		List<Inventory_Item> _itemList = InventoryItemFunctions.ParseInventoryItemsFromString(strTemp);
		return _itemList[0];
	}
	
	/// <summary>
	/// Flips between the two views and redraws. SetupDisplay sends the view back to Recipe if the
	/// item lacks either effect list.
	/// </summary>
	public void ToggleDetailsRecipe () {
		if (currentlyViewing == "Recipe"){
			currentlyViewing = "NegativePositiveEffects";
		}
		else if (currentlyViewing == "NegativePositiveEffects"){
			currentlyViewing = "Recipe";
		}
		
		UpdateDisplay (string.Empty);
	}
	
	/// <summary>
	/// Names other than AddQuantity and RemoveQuantity change nothing. With 4 in stock at quantity
	/// 4, adding gives 5 and clamps back to 4. At quantity 1, removing gives 0 and clamps back to
	/// 1.
	/// </summary>
	public void ChangeQuantityToBrew (string _addRemove) {
		if (_addRemove == "AddQuantity"){
			if (selectedItem.ItemIsStackable == true){
				currentAmountToBrew++;

				//if brewing amount is higher than how much is in the inventory, set it as that instead
				if (currentAmountToBrew > selectedItem.ItemAmount){
					currentAmountToBrew = selectedItem.ItemAmount;
				}
				
				UpdateDisplay(string.Empty);
			}
		}
		else if (_addRemove == "RemoveQuantity"){
			currentAmountToBrew--;
			
			if (currentAmountToBrew < 1){
				currentAmountToBrew = 1;
			}

			UpdateDisplay(string.Empty);
		}
	}
	
	public void StartBrew () {
		// A fresh copy gets the quantity as its amount so the recipe deduction scales by it,
		// while the selected item keeps the amount that can be brewed.
		Inventory_Item brewItem = GetBrewableItemFromPlayerPrefsString();
		brewItem.ItemAmount = currentAmountToBrew;
		//check that we have enough to brew
		if (BrewingRecipes.DeductItemRecipeFromInventory(brewItem) == false){
			return;
		}
		
		// The stored brewing item is the selected item with its amount changed to the quantity.
		string brewItemAsString = InventoryItemFunctions.ChangeItemAmountReturnItemString(selectedItem, currentAmountToBrew);
		int timeToBrewStart = TimeFunctions.GetUnixTimestamp();
		// This is the same per-brew time shown by SetupDisplay, so the displayed seconds match the
		// timer. It is 0 when CraftTimePer is under 1.
		int _tmpCraftTimePer = (int)selectedItem.CraftTimePer > 0 ? Mathf.Max(1, (int)selectedItem.CraftTimePer - (int)(PlayerLevelFunctions.GetPlayerLevel("Brewing") / selectedItem.CraftTimePer) + 1) : 0;
		int totalBrewTime = _tmpCraftTimePer * currentAmountToBrew;
		int timeToBrewEnd = timeToBrewStart + totalBrewTime;
		
		// Creative mode finishes one second after the start, while BrewingTotalTime still records
		// the full time.
		if (GameMemory.GetString(CurrentGame.instance.CURRENT_GAME_ID, "CurrentMode") == "creative") {
			timeToBrewEnd = timeToBrewStart + 1;			
		}

		// Finish time equals the start timestamp from TimeFunctions.GetUnixTimestamp plus
		// totalBrewTime.
		GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "CurrentBrewingItem", brewItemAsString);
		GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "BrewingFinishTime", timeToBrewEnd);
		GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "BrewingStartTime", timeToBrewStart);
		GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "BrewingTotalTime", totalBrewTime);

		// The details window is closed through the manager before the brew panel begins showing
		// progress.
		GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel(string.Empty, string.Empty, "Back", string.Empty);
		GameObject.FindWithTag("BrewPanel").GetComponent<BrewingPanelPrefab>().StartBrewingProgress();
	}
}
