/*
 * Builds the steel shovel head, a stackable part crafted in the Steel tab from five steel ingots
 * in 10 seconds for 80 experience.
 */
using UnityEngine;

public class Inventory_SteelShovelHead : Inventory_Item
{
    public Inventory_SteelShovelHead()
    {
        ItemID = 97;
        ItemName = "Steel shovel head";
        PluralName = "Steel shovel heads";
        ItemDescription = "Used for making shovels.";
        ItemMainUsageButton = string.Empty;
        ItemTexture = (Texture2D)Resources.Load("Images/Materials/steelShovelHead", typeof(Texture2D));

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
        // Five ingots trace back to five steel ore, which is fifteen iron ore and ten coal.
        steelIngot.ItemAmount = 5;
        ItemsNeededToCraft.Add(steelIngot);
    }
}
