using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Static recipe lists for each category; list order is the grid cell order.
/// </summary>
public class SmithingRecipes : MonoBehaviour
{
    public SmithingRecipes()
    {
    }

    /// <summary>
    /// Each entry's ItemAmount holds how many can be smithed now, not a stack size; an unknown
    /// category returns an empty list.
    /// </summary>
    public static List<Inventory_Item> GetSmithableItems(string _category)
    {
        List<Inventory_Item> availableItems = new List<Inventory_Item>();

        if (_category == "iron")
        {
            Inventory_IronMacheteBlade item0 = new Inventory_IronMacheteBlade();
            // A separate instance is counted, so the listed item keeps its own recipe untouched.
            item0.ItemAmount = GetQuantityCanSmith(new Inventory_IronMacheteBlade());
            availableItems.Add(item0);

            Inventory_IronHammerHead item1 = new Inventory_IronHammerHead();
            item1.ItemAmount = GetQuantityCanSmith(new Inventory_IronHammerHead());
            availableItems.Add(item1);

            Inventory_IronHatchetHead item2 = new Inventory_IronHatchetHead();
            item2.ItemAmount = GetQuantityCanSmith(new Inventory_IronHatchetHead());
            availableItems.Add(item2);

            Inventory_IronPickaxeHead item3 = new Inventory_IronPickaxeHead();
            item3.ItemAmount = GetQuantityCanSmith(new Inventory_IronPickaxeHead());
            availableItems.Add(item3);

            Inventory_IronShovelHead item4 = new Inventory_IronShovelHead();
            item4.ItemAmount = GetQuantityCanSmith(new Inventory_IronShovelHead());
            availableItems.Add(item4);

            Inventory_IronArrowTip item5 = new Inventory_IronArrowTip();
            item5.ItemAmount = GetQuantityCanSmith(new Inventory_IronArrowTip());
            availableItems.Add(item5);

            Inventory_Cauldron item6 = new Inventory_Cauldron();
            item6.ItemAmount = GetQuantityCanSmith(new Inventory_Cauldron());
            availableItems.Add(item6);

            Inventory_IronNail item7 = new Inventory_IronNail();
            item7.ItemAmount = GetQuantityCanSmith(new Inventory_IronNail());
            availableItems.Add(item7);

            Inventory_GlassblowingPipe item8 = new Inventory_GlassblowingPipe();
            item8.ItemAmount = GetQuantityCanSmith(new Inventory_GlassblowingPipe());
            availableItems.Add(item8);
        }
        else if (_category == "steel")
        {
            Inventory_SteelMacheteBlade item0 = new Inventory_SteelMacheteBlade();
            item0.ItemAmount = GetQuantityCanSmith(new Inventory_SteelMacheteBlade());
            availableItems.Add(item0);

            Inventory_SteelHammerHead item1 = new Inventory_SteelHammerHead();
            item1.ItemAmount = GetQuantityCanSmith(new Inventory_SteelHammerHead());
            availableItems.Add(item1);

            Inventory_SteelHatchetHead item2 = new Inventory_SteelHatchetHead();
            item2.ItemAmount = GetQuantityCanSmith(new Inventory_SteelHatchetHead());
            availableItems.Add(item2);

            Inventory_SteelPickaxeHead item3 = new Inventory_SteelPickaxeHead();
            item3.ItemAmount = GetQuantityCanSmith(new Inventory_SteelPickaxeHead());
            availableItems.Add(item3);

            Inventory_SteelShovelHead item4 = new Inventory_SteelShovelHead();
            item4.ItemAmount = GetQuantityCanSmith(new Inventory_SteelShovelHead());
            availableItems.Add(item4);

			Inventory_BrewingSpoon item5 = new Inventory_BrewingSpoon();
			item5.ItemAmount = GetQuantityCanSmith(new Inventory_BrewingSpoon());
			availableItems.Add(item5);

			Inventory_SteelBowl item6 = new Inventory_SteelBowl();
			item6.ItemAmount = GetQuantityCanSmith(new Inventory_SteelBowl());
			availableItems.Add(item6);

			Inventory_SteelArrowTip item7 = new Inventory_SteelArrowTip();
			item7.ItemAmount = GetQuantityCanSmith(new Inventory_SteelArrowTip());
			availableItems.Add(item7);
        }
        
        return availableItems;
    }

    /// <summary>
    /// Returns the smallest count among all needed ingredients. In creative mode it is always 10; a
    /// recipe with no real ingredients gives -1.
    /// </summary>
    public static int GetQuantityCanSmith(Inventory_Item _item)
    {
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
                int tempNumCanSmith = 0;
                //stack size of this resource in normal inventory / amount
                tempNumCanSmith = InventoryItemFunctions.GetTotalItemAmountInInventory(itemNeeded) / itemNeeded.ItemAmount;

                // -1 means unset, so the first real ingredient always sets the minimum.
                if (numCanSmith == -1 || tempNumCanSmith < numCanSmith)
                {
                    numCanSmith = tempNumCanSmith;
                }
            }
        }

        return numCanSmith;
    }
    
    /// <summary>
    /// Removes ingredients scaled by _item.ItemAmount. This changes the item's ItemsNeededToCraft
    /// amounts, so calling it twice multiplies them again.
    /// </summary>
    public static bool DeductItemRecipeFromInventory(Inventory_Item _item)
    {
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
                // Stops at the first failure; ingredients already removed are not put back.
                break;
            }
        }

        return shouldDeduct;
    }
}
