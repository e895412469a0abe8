/*
 * Drives the on-screen crafting progress widget from state saved in GameMemory. CraftingFinishTime
 * encodes the job: 0 means none, a positive Unix timestamp means running until then, and -1 means
 * done and waiting to be taken. Start restores one of these states. While a job runs, Update
 * counts down against CraftingTotalTime, shrinks the bar, and calls FinishedCrafting once less
 * than a second remains. TryTake then moves the result stored in CurrentCraftingItem into the
 * inventory and clears the crafting keys.
 */
using UnityEngine;

public class GameCraftingWidget : MonoBehaviour
{
    public GameObject PivotBarObject;
    public GameObject ItemTimeLeftTextObject;
    public GameObject TakeTextObject;
    public GameObject WidgetItemIconObject;
    private bool isCrafting = false;
    private bool finishedCrafting = false;
    /// <summary>
    /// Full x scale of the progress bar, which Update multiplies by the remaining fraction.
    /// </summary>
    private float healthbarFullSize = 0.01116925f;
    private string takeText = string.Empty;
    public GameObject WidgetHolder;
    
    void Awake()
    {
        // Desktop builds move the widget to its parent's origin; mobile builds keep the scene
        // position.
        if(Application.platform != RuntimePlatform.IPhonePlayer && Application.platform != RuntimePlatform.Android)
        {
            transform.localPosition = Vector3.zero;
        }
    }
    
    void Start ()
    {
        int craftingFinishTimeStorageValue = GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID, "CraftingFinishTime");
        if(craftingFinishTimeStorageValue == 0)
        {
            isCrafting = false;
            finishedCrafting = false;
            ShowWidget(false);
        }
        else if(craftingFinishTimeStorageValue > 0)
        {
            // A finish time already in the past also lands here. Update then sees under one second
            // left on its first frame and switches to the finished state.
            isCrafting = true;
            finishedCrafting = false;
            ShowWidget(true);
            // StartCrafting reads CurrentCraftingItem, so a positive finish time needs a stored
            // item string that parses to at least one item.
            StartCrafting();
        }
        else if(craftingFinishTimeStorageValue == -1)
        {
            isCrafting = false;
            finishedCrafting = true;
            ShowWidget(true);
            FinishedCrafting();
        }
        
        if(Application.platform != RuntimePlatform.IPhonePlayer && Application.platform != RuntimePlatform.Android)
        {
            // takeText is set after FinishedCrafting may already have run above, so the label is set
            // again to show the "(F)" hint when restoring a finished job.
            takeText += " (F)";
            TakeTextObject.GetComponent<GUIText>().text = "Take " + takeText;
        }     
        
	}
	
	/// <summary>
	/// Sets the widget to the counting state and shows the stored item's icon. It writes no
	/// GameMemory keys, so the finish and total times must already be stored before it is called.
	/// </summary>
	public void StartCrafting()
	{
	    isCrafting = true;
	    finishedCrafting = false;
	    ShowWidget(true);
	    TakeTextObject.SetActive(false);
	    ItemTimeLeftTextObject.SetActive(true);
        WidgetItemIconObject.GetComponent<GUITexture>().texture = InventoryItemFunctions.ParseInventoryItemsFromString(GameMemory.GetString(CurrentGame.instance.CURRENT_GAME_ID, "CurrentCraftingItem"))[0].ItemTexture;
	}
	
	public void StopCrafting()
	{
	    isCrafting = false;
	    finishedCrafting = false;
	    TakeTextObject.SetActive(false);
	    ItemTimeLeftTextObject.SetActive(false);
	    ShowWidget(false);
	}
	
	private void ShowWidget(bool show)
	{
        WidgetHolder.SetActive(show);
	}
	
	void Update ()
	{
	    
	    
	    if(isCrafting == true && finishedCrafting == false)
	    {
	        // Recomputed from storage every frame, so the countdown carries over across scene
	        // loads.
	        int timeLeft = GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID, "CraftingFinishTime") - TimeFunctions.GetUnixTimestamp();	    
            ItemTimeLeftTextObject.GetComponent<GUIText>().text = TimeFunctions.GetMinsAndSecsFromSecs(timeLeft);
            
            if(timeLeft < 1)
            {
                timeLeft = 0;
            }
           
	        // Remaining fraction of the total time; e.g. 15 of 60 seconds left gives 0.25, so the
	        // bar's x scale becomes 0.25 × 0.01116925.
	        float scale = (float)timeLeft / (float)GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID, "CraftingTotalTime");
	       
            PivotBarObject.SetActive(true);
            PivotBarObject.transform.localScale = new Vector3(scale * healthbarFullSize,PivotBarObject.transform.localScale.y,PivotBarObject.transform.localScale.z);  
	       
	        
	        // finishedCrafting is known to be false inside this block, so this fires on the first
	        // frame with under one second left.
	        if(timeLeft < 1 && finishedCrafting == false)
	        {
	            FinishedCrafting();
	        }
	    }
    }
    
    /// <summary>
    /// Changes the in-memory and UI state only; CraftingFinishTime is not rewritten here.
    /// </summary>
    private void FinishedCrafting()
    {
	    isCrafting = false;
	    finishedCrafting = true;
	    ItemTimeLeftTextObject.SetActive(false);
	    TakeTextObject.SetActive(true);
	    TakeTextObject.GetComponent<GUIText>().text = "Take " + takeText;
    }
    
    public void TryTake()
    {
        // A press while counting or idle does nothing.
        if(finishedCrafting == true)
        {
            TakeCraftedItemsToInventory();
        }
    }
    
    public void TakeCraftedItemsToInventory()
    {
        Inventory_Item resultItem = InventoryItemFunctions.ParseInventoryItemsFromString(GameMemory.GetString(CurrentGame.instance.CURRENT_GAME_ID, "CurrentCraftingItem"))[0];
        // The saved amount counts crafts; each craft gives AmountCrafted items.
        resultItem.ItemAmount = resultItem.AmountCrafted * resultItem.ItemAmount;
        
        if(InventoryItemFunctions.CheckIfInventoryItemCanBeAddedToPlayerInventory(resultItem) == true)
        {
            // If the add returns null, nothing is cleared and the widget stays in the take state,
            // so the take can be retried.
            if(InventoryItemFunctions.AddItemToInventory(resultItem) != null)
            {
                PlayerLevelFunctions.AddPlayerExperience("Crafting", resultItem.ExperienceGainAmount);
                
                GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "CurrentCraftingItem", string.Empty);
                GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "CraftingFinishTime", 0);
                GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "CraftingStartTime", 0);
                GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "CraftingTotalTime", 0);                
                finishedCrafting = false;
                isCrafting = false;
                ShowWidget(false);
				
				// The crafting panel's progress is stopped only when a CraftPanel-tagged object is
				// present.
				if(GameObject.FindWithTag("CraftPanel") != null)
				{
				    GameObject.FindWithTag("CraftPanel").GetComponent<CraftingPanelPrefab>().StopCraftingProgress();
				}
				
				int itemAmount = resultItem.ItemAmount;
				string itemNameType = string.Empty;
				
				// The singular name is used only for exactly one item; e.g. 3 crafts at 5 per
				// craft give 15 items and the plural name.
				if(itemAmount == 1)
				{
				    itemNameType = resultItem.ItemName;
				}
				else
				{
				    itemNameType = resultItem.PluralName;
				}

				ChatFunctions.AddChatMessage("game",Languages.instance.Translate("Successfully took crafted") + " " + itemAmount.ToString() + " " + itemNameType + ".");
				
            }
        }
        else
        {
            // With no free slot a warning is shown, and the saved job stays unchanged for a later
            // try.
            UIFunctions.DoStatusBarWarning(Languages.instance.Translate("You have no empty slots in inventory to take this item") + ".");
        }
    }
}
