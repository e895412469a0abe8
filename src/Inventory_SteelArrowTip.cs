/*
 * Builds the steel arrow tip, a stackable material crafted in the Steel tab from one steel ingot
 * in 2 seconds for 25 experience.
 */
using UnityEngine;

public class Inventory_SteelArrowTip : Inventory_Item
{
    public Inventory_SteelArrowTip()
    {
        ItemID = 75;
        ItemName = "Steel arrow tip";
        PluralName = "Steel arrow tips";
        ItemDescription = "Makes arrows more lethal.";
        ItemMainUsageButton = string.Empty;
        ItemTexture = (Texture2D)Resources.Load("Images/Materials/steelTip", typeof(Texture2D));

        // general attributes
        ItemIsStackable = true;
        ItemAmount = 1;

        ExperienceGainAmount = 25;

        ItemConsumable = false;
        ItemDegradable = false;
        ItemMaxHealth = 0;
        CurrentHealth = 0;
        ItemWearable = false;

        ItemCraftable = true;
        CraftTimePer = 2.0f;
        CraftingTabType = "Steel";

        Inventory_SteelIngot steelIngot = new Inventory_SteelIngot();
        steelIngot.ItemAmount = 1;
        ItemsNeededToCraft.Add(steelIngot);

        // AmountCrafted is 5 while the recipe asks for a single ingot, so one craft turns one
        // ingot into five tips.
        AmountCrafted = 5;
    }
}
