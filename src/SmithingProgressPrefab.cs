/*
 * Shows the item being smithed with a countdown and a shrinking bar. It reads CurrentSmithingItem,
 * SmithingFinishTime (Unix seconds) and SmithingTotalTime from GameMemory. Start and Restart load
 * the item and finish it at once if the finish time has passed. Update ticks the timer until it
 * runs out. FinishedSmithing stores the finished item, sets the finish time to -1 and shows the
 * Take button. TakeSmithedItemsToInventory adds the item, gives experience, clears the keys and
 * switches the parent panel back to selection.
 */
using UnityEngine;

public class SmithingProgressPrefab : MonoBehaviour
{
    //current smithing item object
    private Inventory_Item currentSmithingItem;
    
    //progress texts
    public GameObject ItemAmountSmithing;
    public GameObject ItemTextureSmithing;
    public GameObject ItemTextureWornIcon;
    public GameObject ItemNameSmithing;
    public GameObject ItemDescriptionSmithing;
    public GameObject ItemTimeLeftTextObject;

    //health bar
    public GameObject HealthBarParent;
    public GameObject PivotBarObject;
    public Texture2D transparentTexture;

    /// <summary>
    /// Bar x scale when all the time is left; the bar is this value times the fraction of time
    /// remaining.
    /// </summary>
    private float healthbarFullSize = 0.0491675f;

    public GameObject TakeButtonObject;
    
    /// <summary>
    /// Keeps FinishedSmithing's GameMemory write and inventory refresh to one run, and makes Update
    /// stop ticking.
    /// </summary>
    private bool finishedSmithing = false;

    void Start()
    {
        //handle existing smithing items
        this.currentSmithingItem = InventoryItemFunctions.ParseInventoryItemsFromString(GameMemory.GetString(CurrentGame.instance.CURRENT_GAME_ID, "CurrentSmithingItem"))[0];
        // A finish time of -1, written when an item finishes, is below any current timestamp, so
        // reopening the panel after finishing goes straight to the finished state.
        if (GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID, "SmithingFinishTime") < TimeFunctions.GetUnixTimestamp())
        {
            this.FinishedSmithing();
        }
        this.UpdateDisplay();
    }

    public void Restart()
    {
        this.currentSmithingItem = InventoryItemFunctions.ParseInventoryItemsFromString(GameMemory.GetString(CurrentGame.instance.CURRENT_GAME_ID, "CurrentSmithingItem"))[0];
        if (GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID, "SmithingFinishTime") < TimeFunctions.GetUnixTimestamp())
        {
            this.FinishedSmithing();
        }
        this.UpdateDisplay();
    }

    private void FinishedSmithing()
    {
        if (!this.finishedSmithing)
        {
            //add item to craft item gamememory
            GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "CurrentSmithingItemFinished", InventoryItemFunctions.GetThisInventoryItemString(this.currentSmithingItem));
            // -1 marks the item as ready to take; SmithingPanelPrefab shows the progress view for
            // it.
            GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "SmithingFinishTime", -1);

            this.HealthBarParent.SetActive(false);
            this.ActivateTakeButton();

            this.finishedSmithing = true;

            UIFunctions.RefreshInventoryPanelItems();
        }
    }

    public void TakeSmithedItemsToInventory()
    {
        if (InventoryItemFunctions.CheckIfInventoryItemCanBeAddedToPlayerInventory(this.currentSmithingItem))
        {
            //mulitply amount by crafting amount
            if(this.currentSmithingItem.AmountCrafted > 1)
            {
                // Turns the number of batches into the number of items. For example, ItemAmount 2
                // with AmountCrafted 5 becomes 10; an AmountCrafted of 1 or less leaves ItemAmount
                // as it is.
                this.currentSmithingItem.ItemAmount = this.currentSmithingItem.AmountCrafted * this.currentSmithingItem.ItemAmount;
            }

            // Experience, the GameMemory reset and the chat message happen only when
            // AddItemToInventory returns non-null.
            if (InventoryItemFunctions.AddItemToInventory(this.currentSmithingItem) != null)
            {
                PlayerLevelFunctions.AddPlayerExperience("Smithing", this.currentSmithingItem.ExperienceGainAmount);

                //reset vars for next time
                GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "CurrentSmithingItem", string.Empty);
                // Resetting the finish time to 0 makes SmithingPanelPrefab open the selection view
                // next time.
                GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "SmithingFinishTime", 0);
                GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "SmithingStartTime", 0);
                GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "SmithingTotalTime", 0);

                this.finishedSmithing = false;

                GameObject.FindWithTag("SmithPanel").GetComponent<SmithingPanelPrefab>().StopSmithingProgress();
                
                // This is the amount after the multiply above, so the singular name is used only
                // when exactly one item was made.
                int amountCrafted = this.currentSmithingItem.ItemAmount;
                string itemName = string.Empty;

                if (amountCrafted == 1)
                {
                    itemName = this.currentSmithingItem.ItemName;
                }
                else
                {
                    itemName = this.currentSmithingItem.PluralName;
                }

                ChatFunctions.AddChatMessage("game", Languages.instance.Translate("Successfully smithed") + " " + amountCrafted + " " + itemName + ".");
            }
        }
        else
        {
            //else show warning
            UIFunctions.DoStatusBarWarning(Languages.instance.Translate("You have no empty slots in inventory to take this item") + ".");
        }
    }
    

    public void UpdateDisplay()
    {
        if (this.finishedSmithing)
        {                                    
            this.HealthBarParent.SetActive(false);
            this.ActivateTakeButton();
        }
        else
        {            
            this.HealthBarParent.SetActive(true);
            this.TakeButtonObject.SetActive(false);
        }
        
        // Shows amount times AmountCrafted, which matches what TakeSmithedItemsToInventory adds.
        this.ItemAmountSmithing.GetComponent<GUIText>().text = (this.currentSmithingItem.ItemAmount * this.currentSmithingItem.AmountCrafted).ToString();
        this.ItemTextureSmithing.GetComponent<GUITexture>().texture = this.currentSmithingItem.ItemTexture;
        this.ItemNameSmithing.GetComponent<GUIText>().text = this.currentSmithingItem.ItemName;
        this.ItemDescriptionSmithing.GetComponent<GUIText>().text = Languages.instance.Translate(this.currentSmithingItem.ItemDescription);
        this.ItemTextureWornIcon.GetComponent<GUITexture>().texture = this.transparentTexture;
        
        //after recalculating unix time seconds stuff
        if (!this.finishedSmithing)
        {
            // Seconds left until the stored finish time. For example, finish 1000, now 940 and
            // total 120 give 60 seconds left, a fraction of 0.5 and an x scale of about 0.0246.
            int currentTimeLeft = GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID, "SmithingFinishTime") - TimeFunctions.GetUnixTimestamp();
            this.ItemTimeLeftTextObject.GetComponent<GUIText>().text = TimeFunctions.GetMinsAndSecsFromSecs(currentTimeLeft);
       
            float currentHealthPercent = (float)currentTimeLeft / (float)GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID, "SmithingTotalTime");
            this.PivotBarObject.SetActive(true);
            this.PivotBarObject.transform.localScale = new Vector3(currentHealthPercent * this.healthbarFullSize, this.PivotBarObject.transform.localScale.y, this.PivotBarObject.transform.localScale.z);
        }
    }
    
    void Update()
    {
        if (this.finishedSmithing)
        {
            // Once finished, the timer and bar are no longer touched and the Take button stays
            // shown.
            return;
        }
        int currentTimeLeft = GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID, "SmithingFinishTime") - TimeFunctions.GetUnixTimestamp();
        this.ItemTimeLeftTextObject.GetComponent<GUIText>().text = TimeFunctions.GetMinsAndSecsFromSecs(currentTimeLeft);
        
        float currentHealthPercent = (float)currentTimeLeft / (float)GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID, "SmithingTotalTime");
        this.PivotBarObject.SetActive(true);
        this.PivotBarObject.transform.localScale = new Vector3(currentHealthPercent * this.healthbarFullSize, this.PivotBarObject.transform.localScale.y, this.PivotBarObject.transform.localScale.z);

        // Finishes once less than one second is left; the flag check stops FinishedSmithing from
        // being entered again.
        if (currentTimeLeft < 1 && !this.finishedSmithing)
        {
            this.FinishedSmithing();
        }
    }

    private void ActivateTakeButton()
    {
        this.TakeButtonObject.SetActive(true);
        this.TakeButtonObject.GetComponentInChildren<GUIText>().text = Languages.instance.Translate("Take");
    }
}
