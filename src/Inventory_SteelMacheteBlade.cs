/*
 * Builds the steel machete blade, a stackable part crafted in the Steel tab from five steel ingots
 * in 5 seconds for 80 experience.
 */
using UnityEngine;

public class Inventory_SteelMacheteBlade : Inventory_Item
{
    public Inventory_SteelMacheteBlade()
    {
        ItemID = 66;
        ItemName = "Steel machete blade";
        PluralName = "Steel machete blades";
        ItemDescription = "Used for making machetes.";
        ItemMainUsageButton = string.Empty;
        ItemTexture = (Texture2D)Resources.Load("Images/Materials/steelMacheteBlade", typeof(Texture2D));

        // general attributes
        ItemIsStackable = true;
        ItemAmount = 1;

        ExperienceGainAmount = 80;

        ItemConsumable = false;
        ItemDegradable = false;
        ItemMaxHealth = 0;
        CurrentHealth = 0;
        ItemWearable = false;

        ItemCraftable = true;
        CraftTimePer = 5.0f;
        CraftingTabType = "Steel";

        Inventory_SteelIngot steelIngot = new Inventory_SteelIngot();
        // Five ingots ties with the shovel head for the most of any steel part, and at one ingot
        // per steel ore that is five ore.
        steelIngot.ItemAmount = 5;
        ItemsNeededToCraft.Add(steelIngot);
    }
}
