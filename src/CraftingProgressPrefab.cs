/*
 * Shows the item being crafted, counts down to the saved finish time and lets the player take the
 * result. Start and Restart reload the item from the saved "CurrentCraftingItem" string. If the
 * saved finish time has already passed, they finish it at once. Otherwise Update refreshes the
 * countdown and bar every frame until time runs out. FinishedCrafting saves the finished item and
 * shows the take button. TakeCraftedItemsToInventory, called by the take button, adds the item,
 * clears the saved craft keys and returns the panel to the selection view.
 */
using UnityEngine;

public class CraftingProgressPrefab : MonoBehaviour {

	private Inventory_Item currentCraftingItem;
	
	public GameObject ItemAmountCrafting;
	public GameObject ItemTextureCrafting;
	public GameObject ItemTextureWornIcon;
	public GameObject ItemNameCrafting;
	public GameObject ItemDescriptionCrafting;
	public GameObject ItemTimeLeftTextObject;
	public GameObject HealthBarParent;
	public GameObject PivotBarObject;
	
	public GameObject TakeButtonObject;
	
	public Texture2D helmetIconTexture;
	public Texture2D neckIconTexture;
	public Texture2D chestIconTexture;
	public Texture2D legsIconTexture;
	public Texture2D footIconTexture;
	public Texture2D swordIconTexture;
	public Texture2D shieldIconTexture;
	public Texture2D transparentTexture;
		
	private bool finishedCrafting;
	/// <summary>
	/// Local x scale of the bar while the whole crafting time remains; UpdateDisplay and Update
	/// multiply it by the fraction of time left.
	/// </summary>
	private float healthbarFullSize = 0.0491675f;
	
	private void Start () {
		// Only the first item parsed from the saved string is used.
		currentCraftingItem = InventoryItemFunctions.ParseInventoryItemsFromString(GameMemory.GetString(CurrentGame.instance.CURRENT_GAME_ID,"CurrentCraftingItem"))[0];
		
		// The -1 marker written by FinishedCrafting is also below the current timestamp, so
		// reloading a finished but untaken craft goes through FinishedCrafting again.
		if(GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID,"CraftingFinishTime") < TimeFunctions.GetUnixTimestamp())
		{
			FinishedCrafting();
		}
		UpdateDisplay();
	}
	
	public void Restart()
	{
		// Clears the flag from an earlier craft so that this craft's finish is not skipped.
		finishedCrafting = false;
		currentCraftingItem = InventoryItemFunctions.ParseInventoryItemsFromString(GameMemory.GetString(CurrentGame.instance.CURRENT_GAME_ID,"CurrentCraftingItem"))[0];
		if(GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID,"CraftingFinishTime") < TimeFunctions.GetUnixTimestamp())
		{
			FinishedCrafting();
		}
		UpdateDisplay();
	}
	
	/// <summary>
	/// Runs its body only once per craft; the flag is cleared again after a successful take or when
	/// a new craft restarts the panel.
	/// </summary>
	private void FinishedCrafting()
	{
		if(finishedCrafting == false)
		{
			GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "CurrentCraftingItemFinished", InventoryItemFunctions.GetThisInventoryItemString(currentCraftingItem));
			// -1 means finished but not taken. CraftingPanelPrefab shows the progress panel for
			// it, and Start and Restart treat it as already past.
			GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID,"CraftingFinishTime",-1);
			HealthBarParent.SetActive(false);
			ActivateTakeButton();
			finishedCrafting = true;
			UIFunctions.RefreshInventoryPanelItems();
		}	
	}
	
	public void TakeCraftedItemsToInventory()
	{
		if(InventoryItemFunctions.CheckIfInventoryItemCanBeAddedToPlayerInventory(currentCraftingItem))
		{
			// Turns the per-craft amount into the total, e.g. ItemAmount 2 with AmountCrafted 3
			// becomes 6; this changes currentCraftingItem itself before it is added.
			if(currentCraftingItem.AmountCrafted > 1)
			{
				currentCraftingItem.ItemAmount = currentCraftingItem.AmountCrafted * currentCraftingItem.ItemAmount;
			}
			// The saved craft keys are reset only when the add returns non-null; otherwise the
			// craft stays pending.
			if(InventoryItemFunctions.AddItemToInventory(currentCraftingItem)!=null)
			{
				PlayerLevelFunctions.AddPlayerExperience("Crafting", currentCraftingItem.ExperienceGainAmount);
				GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID,"CurrentCraftingItem",string.Empty);
				// A finish time of 0 is what CraftingPanelPrefab reads as no active craft.
				GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID,"CraftingFinishTime",0);
				GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID,"CraftingStartTime",0);
				GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID,"CraftingTotalTime",0);
				finishedCrafting = false;
				
				// Needs an object tagged "CraftPanel" carrying CraftingPanelPrefab in the scene.
				GameObject.FindWithTag("CraftPanel").GetComponent<CraftingPanelPrefab>().StopCraftingProgress();
				
				int itemAmount = currentCraftingItem.ItemAmount;
				string itemName = string.Empty;

				// The singular name is used only when the total, already multiplied, is exactly 1.
				if(itemAmount == 1)
				{
					itemName = currentCraftingItem.ItemName;
				}else{
					itemName = currentCraftingItem.PluralName;
				}
				ChatFunctions.AddChatMessage("game",Languages.instance.Translate("Successfully took crafted")+ " "+ itemAmount + " "+ itemName + ".");
				
				// The GameCrafting widget is optional; StopCrafting runs only if an object with
				// that name exists.
				if(GameObject.Find("GameCrafting") != null)
				{
					GameObject.Find("GameCrafting").GetComponent<GameCraftingWidget>().StopCrafting();
				}
				
			}
		}else{
			UIFunctions.DoStatusBarWarning(Languages.instance.Translate("You have no empty slots in inventory to take this item")+".");
		}
	}
		
	public void UpdateDisplay()
	{
		if(finishedCrafting == true)
		{
			HealthBarParent.SetActive(false);
			ActivateTakeButton();
		}else{
			HealthBarParent.SetActive(true);
			TakeButtonObject.SetActive(false);
		}
		
		// Shows the total the craft yields, e.g. 2 × 3 shows 6, matching what
		// TakeCraftedItemsToInventory adds.
		ItemAmountCrafting.GetComponent<GUIText>().text = (currentCraftingItem.ItemAmount * currentCraftingItem.AmountCrafted).ToString(); 
		
		ItemTextureCrafting.GetComponent<GUITexture>().texture = currentCraftingItem.ItemTexture;

		ItemNameCrafting.GetComponent<GUIText>().text = currentCraftingItem.ItemName;
		ItemDescriptionCrafting.GetComponent<GUIText>().text = Languages.instance.Translate(currentCraftingItem.ItemDescription);
		
		
		// Each known worn slot maps to an icon; an unknown slot or a non-wearable item gets the
		// transparent texture.
		if(currentCraftingItem.ItemWearable == true)
		{
			if(currentCraftingItem.ItemWornOn == "Head")
			{
				ItemTextureWornIcon.GetComponent<GUITexture>().texture = helmetIconTexture;
			}
			else if(currentCraftingItem.ItemWornOn == "Neck")
			{
				ItemTextureWornIcon.GetComponent<GUITexture>().texture = neckIconTexture;
			}
			else if(currentCraftingItem.ItemWornOn == "Chest")
			{
				ItemTextureWornIcon.GetComponent<GUITexture>().texture = chestIconTexture;
			}
			else if(currentCraftingItem.ItemWornOn == "Legs")
			{
				ItemTextureWornIcon.GetComponent<GUITexture>().texture = legsIconTexture;
			}
			else if(currentCraftingItem.ItemWornOn == "Feet")
			{
				ItemTextureWornIcon.GetComponent<GUITexture>().texture = footIconTexture;
			}
			else if(currentCraftingItem.ItemWornOn == "LeftHand")
			{
				ItemTextureWornIcon.GetComponent<GUITexture>().texture = shieldIconTexture;
			}
			else if(currentCraftingItem.ItemWornOn == "RightHand")
			{
				ItemTextureWornIcon.GetComponent<GUITexture>().texture = swordIconTexture;
			}else{
				ItemTextureWornIcon.GetComponent<GUITexture>().texture = transparentTexture;
			}
		}else{
			ItemTextureWornIcon.GetComponent<GUITexture>().texture = transparentTexture;
		}
		if(finishedCrafting == false)
		{
			// Seconds until finish; this is negative once the finish time has passed.
			int timeLeft = GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID,"CraftingFinishTime") - TimeFunctions.GetUnixTimestamp();
			
			ItemTimeLeftTextObject.GetComponent<GUIText>().text = TimeFunctions.GetMinsAndSecsFromSecs(timeLeft);
			
			// Fraction of total time remaining, e.g. 30 of 120 seconds gives 0.25, so the bar is a
			// quarter of healthbarFullSize wide.
			float newFloatSize = (float)timeLeft/(float)GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID,"CraftingTotalTime");
			PivotBarObject.SetActive(true);
			PivotBarObject.transform.localScale = new Vector3(newFloatSize * healthbarFullSize,PivotBarObject.transform.localScale.y,PivotBarObject.transform.localScale.z);

		}
	}
	private void Update()
	{
		// A finished craft waiting to be taken shows no countdown or bar.
		if(finishedCrafting == true)
		{
			return;
		}
		int timeLeft = GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID,"CraftingFinishTime") - TimeFunctions.GetUnixTimestamp();
			
		ItemTimeLeftTextObject.GetComponent<GUIText>().text = TimeFunctions.GetMinsAndSecsFromSecs(timeLeft);
		float newFloatSize = (float)timeLeft/(float)GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID,"CraftingTotalTime");
		PivotBarObject.SetActive(true);
		PivotBarObject.transform.localScale = new Vector3(newFloatSize *healthbarFullSize,PivotBarObject.transform.localScale.y,PivotBarObject.transform.localScale.z);

		// Finishes once less than one second remains; FinishedCrafting sets the flag, so the early
		// return above stops later frames.
		if(timeLeft < 1)
		{
			if(finishedCrafting == false)
			{
				FinishedCrafting();
			}
		}
	}
	
	private void ActivateTakeButton()
	{
		TakeButtonObject.SetActive(true);
		TakeButtonObject.GetComponentInChildren<GUIText>().text = Languages.instance.Translate("Take");
	}
}
