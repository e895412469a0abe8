/*
 * Builds the smithing lists for the "iron" category (9 items) and the "steel" category (8 items),
 * and any other category gives an empty list. Each item's ItemAmount is overwritten with how many
 * times the player's inventory can cover its recipe. SmithingMainPanelPrefab draws from these
 * lists and serialises that amount when a cell is clicked. GetQuantityCanSmith returns 10 in
 * creative mode and otherwise the smallest whole number of batches allowed by any ingredient.
 * DeductItemRecipeFromInventory scales each ingredient by the item's amount and removes it, and it
 * removes nothing in creative mode.
 */
using UnityEngine;
using System.Collections.Generic;

public class SmithingRecipes : MonoBehaviour
{
    public SmithingRecipes()
    {
    }

    public static List<Inventory_Item> GetSmithableItems(string _category)
    {
        List<Inventory_Item> availableItems = new List<Inventory_Item>();

        if (_category == "iron")
        {
            Inventory_IronMacheteBlade ironMacheteBlade = new Inventory_IronMacheteBlade();
            // The count is worked out from a second, new instance; only the listed instance's
            // ItemAmount is changed, so in this list ItemAmount means craftable count.
            ironMacheteBlade.ItemAmount = GetQuantityCanSmith(new Inventory_IronMacheteBlade());
            availableItems.Add(ironMacheteBlade);

            Inventory_IronHammerHead ironHammerHead = new Inventory_IronHammerHead();
            ironHammerHead.ItemAmount = GetQuantityCanSmith(new Inventory_IronHammerHead());
            availableItems.Add(ironHammerHead);

            Inventory_IronHatchetHead ironHatchetHead = new Inventory_IronHatchetHead();
            ironHatchetHead.ItemAmount = GetQuantityCanSmith(new Inventory_IronHatchetHead());
            availableItems.Add(ironHatchetHead);

            Inventory_IronPickaxeHead ironPickaxeHead = new Inventory_IronPickaxeHead();
            ironPickaxeHead.ItemAmount = GetQuantityCanSmith(new Inventory_IronPickaxeHead());
            availableItems.Add(ironPickaxeHead);

            Inventory_IronShovelHead ironShovelHead = new Inventory_IronShovelHead();
            ironShovelHead.ItemAmount = GetQuantityCanSmith(new Inventory_IronShovelHead());
            availableItems.Add(ironShovelHead);

            Inventory_IronArrowTip ironArrowTip = new Inventory_IronArrowTip();
            ironArrowTip.ItemAmount = GetQuantityCanSmith(new Inventory_IronArrowTip());
            availableItems.Add(ironArrowTip);

            Inventory_Cauldron cauldron = new Inventory_Cauldron();
            cauldron.ItemAmount = GetQuantityCanSmith(new Inventory_Cauldron());
            availableItems.Add(cauldron);

            Inventory_IronNail ironNail = new Inventory_IronNail();
            ironNail.ItemAmount = GetQuantityCanSmith(new Inventory_IronNail());
            availableItems.Add(ironNail);

            Inventory_GlassblowingPipe glassblowingPipe = new Inventory_GlassblowingPipe();
            glassblowingPipe.ItemAmount = GetQuantityCanSmith(new Inventory_GlassblowingPipe());
            availableItems.Add(glassblowingPipe);
        }
        else if (_category == "steel")
        {
            Inventory_SteelMacheteBlade steelMacheteBlade = new Inventory_SteelMacheteBlade();
            steelMacheteBlade.ItemAmount = GetQuantityCanSmith(new Inventory_SteelMacheteBlade());
            availableItems.Add(steelMacheteBlade);

            Inventory_SteelHammerHead steelHammerHead = new Inventory_SteelHammerHead();
            steelHammerHead.ItemAmount = GetQuantityCanSmith(new Inventory_SteelHammerHead());
            availableItems.Add(steelHammerHead);

            Inventory_SteelHatchetHead steelHatchetHead = new Inventory_SteelHatchetHead();
            steelHatchetHead.ItemAmount = GetQuantityCanSmith(new Inventory_SteelHatchetHead());
            availableItems.Add(steelHatchetHead);

            Inventory_SteelPickaxeHead steelPickaxeHead = new Inventory_SteelPickaxeHead();
            steelPickaxeHead.ItemAmount = GetQuantityCanSmith(new Inventory_SteelPickaxeHead());
            availableItems.Add(steelPickaxeHead);

            Inventory_SteelShovelHead steelShovelHead = new Inventory_SteelShovelHead();
            steelShovelHead.ItemAmount = GetQuantityCanSmith(new Inventory_SteelShovelHead());
            availableItems.Add(steelShovelHead);

			Inventory_BrewingSpoon brewingSpoon = new Inventory_BrewingSpoon();
			brewingSpoon.ItemAmount = GetQuantityCanSmith(new Inventory_BrewingSpoon());
			availableItems.Add(brewingSpoon);

			Inventory_SteelBowl steelBowl = new Inventory_SteelBowl();
			steelBowl.ItemAmount = GetQuantityCanSmith(new Inventory_SteelBowl());
			availableItems.Add(steelBowl);

			Inventory_SteelArrowTip steelArrowTip = new Inventory_SteelArrowTip();
			steelArrowTip.ItemAmount = GetQuantityCanSmith(new Inventory_SteelArrowTip());
			availableItems.Add(steelArrowTip);
        }
        
        return availableItems;
    }

    public static int GetQuantityCanSmith(Inventory_Item _item)
    {
        // In creative mode every recipe counts as craftable 10 times, whatever the inventory
        // holds.
        if (GameMemory.GetString(CurrentGame.instance.CURRENT_GAME_ID, "CurrentMode") == "creative")
        {
            return 10;
        }

        List<Inventory_Item> availInv = InventoryItemFunctions.GetInventoryItems(0);
        
        //count to include tallies for that material as they are calculated
        int numCanSmith = -1;

        //check if we have the materials to make this, and how much of each stack we have
        for (int i = 0; i < _item.ItemsNeededToCraft.Count; i++)
        {
            Inventory_Item itemNeeded = _item.ItemsNeededToCraft[i];
            string itemName = itemNeeded.ItemName;

            //if it is a required resource
            if (itemName != "empty")
            {
                //get the max this recipe ingredient will enable if you smith it now
                //stack size of this resource in normal inventory / amount
                int tempNumCanSmith = InventoryItemFunctions.GetTotalItemAmountInInventory(itemNeeded) / itemNeeded.ItemAmount;

                if (numCanSmith == -1 || tempNumCanSmith < numCanSmith)
                {
                    numCanSmith = tempNumCanSmith;
                }
            }
        }

        return numCanSmith;
    }
    
    public static bool DeductItemRecipeFromInventory(Inventory_Item _item)
    {
        // Creative mode reports success without removing anything.
        if (GameMemory.GetString(CurrentGame.instance.CURRENT_GAME_ID, "CurrentMode") == "creative")
        {
            return true;
        }

        bool shouldDeduct = true;

        //check if we have the materials to make this, and how much of each stack we have
        for (int i = 0; i < _item.ItemsNeededToCraft.Count; i++)
        {
            //multiply the recipe by the amount we are currently crafting
            _item.ItemsNeededToCraft[i].ItemAmount = _item.ItemsNeededToCraft[i].ItemAmount * _item.ItemAmount;
            //remove the recipe items
            if (!InventoryItemFunctions.RemovePlayerInventoryItem(_item.ItemsNeededToCraft[i], -1))
            {
                //didnt end up having
                shouldDeduct = false;
                // Stops at the first ingredient that can't be removed; ingredients removed before
                // it are not put back here, and false is returned.
                break;
            }
        }

        return shouldDeduct;
    }
}
