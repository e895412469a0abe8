/*
 * Reads the selected smithable item from per-game memory, draws its recipe or its effects with the
 * batch quantity, craft time and experience, and on start deducts the ingredients and stores the
 * job's item and times. The quantity and view buttons call ChangeQuantityToSmith and
 * ToggleDetailsRecipe, which change state and then redraw through UpdateDisplay. SetupDisplay
 * recomputes every label from three pieces of state: selectedItem, currentAmountToSmith and
 * currentlyViewing. StartSmith uses the same per-craft time formula as the display, so outside
 * creative mode the stored duration matches the seconds shown.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Smithing detail panel for the item stored under CurrentSelectedSmithableItem. It shows the
/// recipe or effects, the quantity, the time and the experience, and starts the job.
/// </summary>
public class SmithingItemDetailsPrefab : MonoBehaviour
{
    public GameObject SmithQuantityButton;
    public GameObject SmithDetailsRecipeButton;
    public GameObject SmithStartButton;
    public GameObject SmithButtonQuantityChange;
    public GameObject NameText;
    public GameObject DescriptionText;
    public GameObject ItemTexture;
    public GameObject ItemWornTexture;
    public Texture2D transparentTexture;
    private Inventory_Item selectedItem;
    /// <summary>
    /// Holds either "Recipe" or "NegativePositiveEffects" and decides which of the two parents
    /// SetupDisplay shows.
    /// </summary>
    private string currentlyViewing = "Recipe";
    public GameObject NegativePositiveEffectsParent;
    public GameObject RecipeParent;
    /// <summary>
    /// Batch count multiplied into every shown amount, time and experience value; RemoveQuantity
    /// floors it at 1 and AddQuantity caps it at the item's ItemAmount.
    /// </summary>
    public int currentAmountToSmith = 1;
    public GameObject AmountHolderObject;
    public GameObject SmithAmountText;
    public GameObject TimeIcon;

    private void Start()
    {
        // Looked up by exact name, so if that object is missing the label simply keeps its own
        // text.
        GameObject translateObj = GameObject.Find("SmithItemDetailsButton Smith");
        if (translateObj != null)
        {
            translateObj.GetComponentInChildren<GUIText>().text = Languages.instance.Translate("Smith") + "!";
        }
    }

    /// <summary>
    /// The item is reloaded when none is cached or the stored name differs. Only a change of item
    /// resets the batch to 1, so view toggles and quantity changes keep it. An item with the same
    /// name keeps the cached object, including its ItemAmount.
    /// </summary>
    public void UpdateDisplay(string _panelType)
    {
        if (selectedItem == null)
        {
            selectedItem = GetSmithableItemFromPlayerPrefsString();
        }
        else if (selectedItem.ItemName != GetSmithableItemFromPlayerPrefsString().ItemName)
        {
            selectedItem = GetSmithableItemFromPlayerPrefsString();
            currentAmountToSmith = 1;
        }

        SetupDisplay();
    }

    private void SetupDisplay()
    {
        ItemTexture.GetComponent<GUITexture>().texture = selectedItem.ItemTexture;
        NameText.GetComponent<GUIText>().text = selectedItem.ItemName;
        DescriptionText.GetComponent<GUIText>().text = selectedItem.ItemDescription;
        // Output count is the per-craft yield times the batch, e.g. AmountCrafted 2 with 3 crafts
        // shows 6.
        SmithAmountText.GetComponent<GUIText>().text = (selectedItem.AmountCrafted * currentAmountToSmith).ToString();

        // Quantity
        if (selectedItem.ItemAmount < 1)
        {
            // With an ItemAmount below 1 the quantity shows 0 and both the start button and the
            // quantity buttons are hidden.
            if (SmithQuantityButton.GetComponentInChildren<GUIText>() != null)
            {
                SmithQuantityButton.GetComponentInChildren<GUIText>().text = "0";
            }
            
            SmithStartButton.SetActive(false);
            SmithButtonQuantityChange.SetActive(false);
        }
        else
        {
            SmithStartButton.SetActive(true);
            SmithButtonQuantityChange.SetActive(true);
            SmithQuantityButton.GetComponentInChildren<GUIText>().text = currentAmountToSmith.ToString();
        }

        // Recipe or postive and negative effects button
        if (selectedItem.PositiveEffects.Count > 0 || selectedItem.NegativeEffects.Count > 0)
        {
            // The toggle button appears only for items with effects; an item with none is forced
            // back to the recipe view, so the effects view never stays open for it.
            SmithDetailsRecipeButton.SetActive(true);
            if (currentlyViewing == "Recipe")
            {
                SmithDetailsRecipeButton.GetComponentInChildren<GUIText>().text = "View Details";
            }
            else if (currentlyViewing == "NegativePositiveEffects")
            {
                SmithDetailsRecipeButton.GetComponentInChildren<GUIText>().text = "View Recipe";
            }
        }
        else
        {
            currentlyViewing = "Recipe";
            SmithDetailsRecipeButton.SetActive(false);
        }
        
        if (currentlyViewing == "Recipe")
        {
            RecipeParent.SetActive(true);
            // All seven rows are cleared first so rows left by a previous item with more
            // ingredients do not linger; rows are found by name, so each ingredient index needs
            // its own RecipeText and RecipeIcon object.
            for (int i = 0; i < 7; i++)
            {
                GameObject.Find("RecipeText " + i).GetComponent<GUIText>().text = string.Empty;
                GameObject.Find("RecipeIcon " + i).GetComponent<GUITexture>().texture = transparentTexture;
            }

            List<Inventory_Item> itemsNeededToCraft = selectedItem.ItemsNeededToCraft;

            for (int i = 0; i < itemsNeededToCraft.Count; i++)
            {
                // The needed amount scales with the batch: 4 per craft with 3 crafts needs 12.
                int neededAmnt = itemsNeededToCraft[i].ItemAmount * currentAmountToSmith;

                GameObject.Find("RecipeText " + i).GetComponent<GUIText>().text = neededAmnt + " " + itemsNeededToCraft[i].ItemName;
                GameObject.Find("RecipeIcon " + i).GetComponent<GUITexture>().texture = itemsNeededToCraft[i].ItemTexture;

                // The row turns red when the inventory holds fewer than needed and green
                // otherwise, checked against the scaled amount.
                if (InventoryItemFunctions.GetTotalItemAmountInInventory(itemsNeededToCraft[i]) < neededAmnt)
                {
                    GameObject.Find("RecipeText " + i).GetComponent<GUIText>().color = new Color(1f, 0.27f, 0.27f, 1.0f);
                }
                else
                {
                    GameObject.Find("RecipeText " + i).GetComponent<GUIText>().color = new Color(0.27f, 1f, 0.454f, 1.0f);
                }
            }

            // This raw product only decides whether a time is shown at all; at zero or below, the
            // time icon is hidden and no time text is written.
            int time = (int)selectedItem.CraftTimePer * currentAmountToSmith;
            if (time > 0)
            {
                // Smithing level cuts the per-craft time by level divided by CraftTimePer, with a
                // floor of 1 second. With CraftTimePer 10 at level 25: 10 - (int)2.5 + 1 = 9
                // seconds, times 3 crafts = 27.
                time = Mathf.Max(1, (int)selectedItem.CraftTimePer - (int)(PlayerLevelFunctions.GetPlayerLevel("Smithing") / selectedItem.CraftTimePer) + 1) * currentAmountToSmith;
                TimeIcon.SetActive(true);
                GameObject.Find("SmithTimeText").GetComponent<GUIText>().text = time + " " + Languages.instance.Translate("seconds");
            }
            else
            {
                TimeIcon.SetActive(false);
            }
            
            // Experience is the per-craft gain times the batch, e.g. 15 per craft with 2 crafts
            // shows 30.
            int exp = selectedItem.ExperienceGainAmount * currentAmountToSmith;
            GameObject.Find("ExpText").GetComponent<GUIText>().text = exp + " experience";
        }
        else
        {
            RecipeParent.SetActive(false);
        }

        if (currentlyViewing == "NegativePositiveEffects")
        {
            NegativePositiveEffectsParent.SetActive(true);
            // Five rows per side are cleared before filling, so an item with fewer effects leaves
            // no stale text.
            for (int i = 0; i < 5; i++)
            {
                GameObject.Find("PositiveEffectItemText " + i).GetComponent<GUIText>().text = string.Empty;
                GameObject.Find("NegativeEffectItemText " + i).GetComponent<GUIText>().text = string.Empty;
            }

            // Effect lists alternate name and value, so each pair fills one row at index i/2: a
            // list [A, 5] writes "+5 A" into row 0. The list must have an even count and at most
            // ten entries.
            for (int i = 0; i < selectedItem.PositiveEffects.Count; i += 2)
            {
                GameObject.Find("PositiveEffectItemText " + (i / 2)).GetComponent<GUIText>().text = "+" + selectedItem.PositiveEffects[i + 1] + " " + selectedItem.PositiveEffects[i];
            }

            for (int i = 0; i < selectedItem.NegativeEffects.Count; i += 2)
            {
                GameObject.Find("NegativeEffectItemText " + (i / 2)).GetComponent<GUIText>().text = "-" + selectedItem.NegativeEffects[i + 1] + " " + selectedItem.NegativeEffects[i];
            }
        }
        else
        {
            NegativePositiveEffectsParent.SetActive(false);
        }

        ItemWornTexture.GetComponent<GUITexture>().texture = transparentTexture;

        // Non-stackable items hide the amount holder, which matches AddQuantity doing nothing for
        // them.
        if (selectedItem.ItemIsStackable == false)
        {
            AmountHolderObject.SetActive(false);
        }
        else
        {
            AmountHolderObject.SetActive(true);
        }
    }

    private Inventory_Item GetSmithableItemFromPlayerPrefsString()
    {        
        // Reads the key under the current game's ID, so CurrentGame.instance must exist before the
        // panel is drawn.
        string smithableItem = GameMemory.GetString(CurrentGame.instance.CURRENT_GAME_ID, "CurrentSelectedSmithableItem");

        List<Inventory_Item> items = InventoryItemFunctions.ParseInventoryItemsFromString(smithableItem);

        // The stored string must parse to at least one item; any items after the first are
        // ignored.
        return items[0];
    }

    /// <summary>
    /// Flips between the two views and redraws; any other value of currentlyViewing stays as it is.
    /// </summary>
    public void ToggleDetailsRecipe()
    {
        if (currentlyViewing == "Recipe")
        {
            currentlyViewing = "NegativePositiveEffects";
        }
        else if (currentlyViewing == "NegativePositiveEffects")
        {
            currentlyViewing = "Recipe";
        }

        UpdateDisplay(string.Empty);
    }

    /// <summary>
    /// The argument is the name of the clicking button. With ItemAmount 3, pressing add at 3 keeps
    /// 3, and pressing remove at 1 keeps 1; any other name changes nothing and skips the redraw.
    /// </summary>
    public void ChangeQuantityToSmith(string _addRemove)
    {
        if (_addRemove == "AddQuantity")
        {
            if (selectedItem.ItemIsStackable)
            {
                currentAmountToSmith++;

                if (currentAmountToSmith > selectedItem.ItemAmount)
                {
                    currentAmountToSmith = selectedItem.ItemAmount;
                }

                UpdateDisplay(string.Empty);
            }
        }
        else if (_addRemove == "RemoveQuantity")
        {
            currentAmountToSmith--;

            if (currentAmountToSmith < 1)
            {
                currentAmountToSmith = 1;
            }

            UpdateDisplay(string.Empty);
        }
    }

    /// <summary>
    /// Ingredients are deducted first. If the deduction reports missing materials, the method
    /// returns without storing a job or closing the window.
    /// </summary>
    public void StartSmith()
    {
        // A fresh copy gets the quantity as its amount before the recipe is deducted, so the
        // ingredients are deducted for that many crafts and the selected item keeps its cap.
        Inventory_Item smithItem = GetSmithableItemFromPlayerPrefsString();
        smithItem.ItemAmount = currentAmountToSmith;
        bool hasAllMaterials = SmithingRecipes.DeductItemRecipeFromInventory(smithItem);

        if (hasAllMaterials == false)
        {
            return;
        }

        // The job's item string is built from the cached item with the batch count as its amount.
        string smithingItemString = InventoryItemFunctions.ChangeItemAmountReturnItemString(selectedItem, currentAmountToSmith);
        int currentTimestamp = TimeFunctions.GetUnixTimestamp();
        // Uses the same per-craft formula as the display: CraftTimePer 10 at level 25 gives 9
        // seconds. A per-craft time that truncates to 0 or less gives a total of 0, so the job
        // finishes at once.
        int craftTime = (int)selectedItem.CraftTimePer > 0 ? Mathf.Max(1, (int)selectedItem.CraftTimePer - (int)(PlayerLevelFunctions.GetPlayerLevel("Smithing") / selectedItem.CraftTimePer) + 1) : 0;
        int totalCraftTime = craftTime * currentAmountToSmith;
        int finishTime = currentTimestamp + totalCraftTime;

        // Creative mode replaces only the finish time with one second; SmithingTotalTime still
        // stores the normal duration.
        if (GameMemory.GetString(CurrentGame.instance.CURRENT_GAME_ID, "CurrentMode") == "creative")
        {
            finishTime = currentTimestamp + 1; // 1 second for creative
        }

        // Times are Unix seconds. All four values are saved before the window is closed and the
        // smithing panel's progress is started.
        GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "CurrentSmithingItem", smithingItemString);
        GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "SmithingFinishTime", finishTime);
        GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "SmithingStartTime", currentTimestamp);
        GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "SmithingTotalTime", totalCraftTime);
        GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel(string.Empty, string.Empty, "Back", string.Empty);
        GameObject.FindWithTag("SmithPanel").GetComponent<SmithingPanelPrefab>().StartSmithingProgress();
    }
}
