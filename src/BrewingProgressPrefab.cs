using UnityEngine;
using System.Collections.Generic; // for lists

/// <summary>
/// Shows the brew in progress, counts down to the stored finish time and offers the take button
/// once done.
/// </summary>
public class BrewingProgressPrefab : MonoBehaviour
{
	Inventory_Item currentBrewingItem;
	public GameObject ItemAmountBrewing; // Displays the amount of item brewed
	public GameObject ItemTextureBrewing; // Displays the texture of the brewed item
	public GameObject ItemTextureWornIcon; // Displays the texture of the worn icon
	public GameObject ItemNameBrewing; // Displays the name of the brew
	public GameObject ItemDescriptionBrewing; // Displays the description of the brew
	public GameObject ItemTimeLeftTextObject; // Displays the time left in brewing
	public GameObject HealthBarParent;
	public GameObject PivotBarObject;
	public Texture2D transparentTexture; // Makes the texture of the item transparent
	public GameObject TakeButtonObject; // The button for taking the item	
	bool finishedBrewing = false; // Whether or not the time is up	
	float healthbarFullSize = 0.0491675f;
	
	void Start()
	{
		// Assumes the stored brewing item string parses to at least one item; an empty string
		// would fail on the index.
		currentBrewingItem = InventoryItemFunctions.ParseInventoryItemsFromString(GameMemory.GetString(CurrentGame.instance.CURRENT_GAME_ID, "CurrentBrewingItem"))[0];
		// A finish time of -1 is also below now, so an already finished brew reopens straight into
		// the take state.
		if (GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID, "BrewingFinishTime") < TimeFunctions.GetUnixTimestamp()) {	
			FinishedBrewing();
		}
		
		UpdateDisplay();
	}
	
	public void Restart()
	{
		currentBrewingItem = InventoryItemFunctions.ParseInventoryItemsFromString(GameMemory.GetString(CurrentGame.instance.CURRENT_GAME_ID, "CurrentBrewingItem"))[0];
		
		if (GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID, "BrewingFinishTime") < TimeFunctions.GetUnixTimestamp()) {	
			FinishedBrewing();
		}
		
		UpdateDisplay();
	}
	
	/// <summary>
	/// The finishedBrewing flag makes this run once, even though Update keeps calling it while time
	/// is up.
	/// </summary>
	void FinishedBrewing()
	{	
		if (finishedBrewing == false) {
			// Store the item as done brewing
			GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "CurrentBrewingItemFinished", InventoryItemFunctions.GetThisInventoryItemString(currentBrewingItem));
			
			// Stop the time
			GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "BrewingFinishTime", -1); // Stop timer
			
			// Hide healthbar and activate the take button
			HealthBarParent.SetActive(false);
			ActivateTakeButton();
			
			// Done
			finishedBrewing = true;
			UIFunctions.RefreshInventoryPanelItems();
		}
	}
	
	// When they hit the take button
	public void TakeBrewedItemsToInventory()
	{
	
		// Make sure we have space in inventory for this item, BEFORE taking it
		if (InventoryItemFunctions.CheckIfInventoryItemCanBeAddedToPlayerInventory(currentBrewingItem) == true) {
		
			if (currentBrewingItem.AmountCrafted > 1) {
				// Several items are made per brew, so multiply the amount by what we craft at one time
				currentBrewingItem.ItemAmount = currentBrewingItem.AmountCrafted * currentBrewingItem.ItemAmount;
			}

			// Transfer the new item over into inventory
			if (InventoryItemFunctions.AddItemToInventory(currentBrewingItem) != null) {	
				
				// Give player rewarded experience points
				PlayerLevelFunctions.AddPlayerExperience("Brewing", currentBrewingItem.ExperienceGainAmount);						
				
				// Reset plugin
				GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "CurrentBrewingItem", string.Empty);
				GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "BrewingFinishTime", 0);
				GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "BrewingStartTime", 0);
				GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "BrewingTotalTime", 0);			
				
				finishedBrewing = false;
				
				GameObject.FindWithTag("BrewPanel").GetComponent<BrewingPanelPrefab>().StopBrewingProgress();
				
				// Add to chat that we brewed the item
				int guiItemAmount = currentBrewingItem.ItemAmount;
				string guiItemName = string.Empty;
				if (guiItemAmount == 1) {
					guiItemName = currentBrewingItem.ItemName;
				} else {
					guiItemName = currentBrewingItem.PluralName;
				}
				ChatFunctions.AddChatMessage("game", Languages.instance.Translate("Successfully Brewed") + " " + guiItemAmount + " " + guiItemName + ".");
			}
		} else {
			UIFunctions.DoStatusBarWarning(Languages.instance.Translate("You have no empty slots in inventory to take this item") + ".");
		}
	}
	
	public void UpdateDisplay()
	{		
		if (finishedBrewing == true) {
			HealthBarParent.SetActive(false);
			ActivateTakeButton();
		} else {
			HealthBarParent.SetActive(true);
			TakeButtonObject.SetActive(false);
		}
		
		// Updates the item amount, texture, name and description
		ItemAmountBrewing.GetComponent<GUIText>().text = (currentBrewingItem.ItemAmount * currentBrewingItem.AmountCrafted).ToString();
		
		ItemTextureBrewing.GetComponent<GUITexture>().texture = currentBrewingItem.ItemTexture;
		
		ItemNameBrewing.GetComponent<GUIText>().text = currentBrewingItem.ItemName;
		
		ItemDescriptionBrewing.GetComponent<GUIText>().text = Languages.instance.Translate(currentBrewingItem.ItemDescription);
		ItemTextureWornIcon.GetComponent<GUITexture>().texture = transparentTexture;
		
		
		// Display the correct time remaining in item
		if (finishedBrewing == false) {	
			// Only display texture and time remaining if not finished brewing
			int secondsLeft = GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID, "BrewingFinishTime") - TimeFunctions.GetUnixTimestamp();		
			ItemTimeLeftTextObject.GetComponent<GUIText>().text = TimeFunctions.GetMinsAndSecsFromSecs(secondsLeft);
			
			// Find bar size (finish - now) / (finish - start)
			float PivotXSize = (float)secondsLeft / (float)GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID, "BrewingTotalTime");
			PivotBarObject.SetActive(true);
			PivotBarObject.transform.localScale = new Vector3(PivotXSize * healthbarFullSize, PivotBarObject.transform.localScale.y, PivotBarObject.transform.localScale.z);
		}
	}
	
	void Update()
	{
		if (finishedBrewing == true) {
			return;
		}
		int secondsLeft = GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID, "BrewingFinishTime") - TimeFunctions.GetUnixTimestamp();		
		ItemTimeLeftTextObject.GetComponent<GUIText>().text = TimeFunctions.GetMinsAndSecsFromSecs(secondsLeft);
		
		// Find bar size (finish - now) / (finish - start)
		float PivotXSize = (float)secondsLeft / (float)GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID, "BrewingTotalTime");
		PivotBarObject.SetActive(true);
		PivotBarObject.transform.localScale = new Vector3(PivotXSize * healthbarFullSize, PivotBarObject.transform.localScale.y, PivotBarObject.transform.localScale.z);
		
		// See if we are ready to trigger the finished brewing event
		if (secondsLeft < 1 && finishedBrewing == false) {
			
			FinishedBrewing();
		}
	}
	
	void ActivateTakeButton()
	{
		TakeButtonObject.SetActive(true);
		TakeButtonObject.GetComponentInChildren<GUIText>().text = Languages.instance.Translate("Take");
	}
}
