/*
 * Builds the steel hammer head, a stackable part crafted in the Steel tab from one steel ingot in
 * 10 seconds for 80 experience.
 */
using UnityEngine;

public class Inventory_SteelHammerHead : Inventory_Item
{
    public Inventory_SteelHammerHead()
    {
        ItemID = 59;
        ItemName = "Steel hammer head";
        PluralName = "Steel hammer heads";
        ItemDescription = "Used for making hammers.";
        ItemMainUsageButton = string.Empty;
        ItemTexture = (Texture2D)Resources.Load("Images/Materials/steelHammerHead", typeof(Texture2D));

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

        // The ingot is a new Inventory_SteelIngot carrying a count of one. The ingot itself has no
        // recipe and comes from smelting steel ore.
        Inventory_SteelIngot steelIngot = new Inventory_SteelIngot();
        steelIngot.ItemAmount = 1;
        ItemsNeededToCraft.Add(steelIngot);
    }
}
