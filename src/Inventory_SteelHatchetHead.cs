/*
 * Builds the steel hatchet head, a stackable part crafted in the Steel tab from two steel ingots
 * in 10 seconds for 80 experience.
 */
using UnityEngine;

public class Inventory_SteelHatchetHead : Inventory_Item
{
    public Inventory_SteelHatchetHead()
    {
        ItemID = 61;
        ItemName = "Steel hatchet head";
        PluralName = "Steel hatchet heads";
        ItemDescription = "Used for making hatchets.";
        ItemMainUsageButton = string.Empty;
        ItemTexture = (Texture2D)Resources.Load("Images/Materials/steelHatchetHead", typeof(Texture2D));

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
        CraftTimePer = 10.0f;
        CraftingTabType = "Steel";

        Inventory_SteelIngot steelIngot = new Inventory_SteelIngot();
        // Two ingots go into each head. Since steel ore smelts into one ingot each, a head costs
        // two steel ore.
        steelIngot.ItemAmount = 2;
        ItemsNeededToCraft.Add(steelIngot);
    }
}
