/*
 * Builds the wooden stick, a stackable material worth 5 experience, crafted in the Materials tab
 * from one wood log in 3 seconds.
 */
using UnityEngine;

public class Inventory_WoodenStick : Inventory_Item
{
    public Inventory_WoodenStick()
    {
        ItemID = 72;
        ItemName = "Wooden stick";
        PluralName = "Wooden sticks";
        ItemDescription = "Useful for crafting.";
        ItemMainUsageButton = string.Empty;
        ItemTexture = (Texture2D)Resources.Load("Images/Materials/woodenStick", typeof(Texture2D));

        // general attributes
        ItemIsStackable = true;
        ItemAmount = 1;

        ExperienceGainAmount = 5;

        ItemConsumable = false;
        ItemDegradable = false;
        ItemMaxHealth = 0;
        CurrentHealth = 0;
        ItemWearable = false;
        InventoryItemTypeObject = InventoryItemType.None;

        ItemCraftable = true;
        CraftTimePer = 3.0f;
        CraftingTabType = "Materials";

        Inventory_WoodLogs logs = new Inventory_WoodLogs();
        logs.ItemAmount = 1;
        ItemsNeededToCraft.Add(logs);

        // AmountCrafted is 5 against one log in the recipe, so one log becomes five sticks, the
        // same ratio as steel arrow tips to ingots.
        AmountCrafted = 5;
    }
}
