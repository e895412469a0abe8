/*
 * Builds the Compass item, one non-stackable consumable with 750 health that degrades and has no
 * consumable effect. It is crafted in the Miscellaneous tab from a single iron ingot in 5 seconds.
 */
using UnityEngine;

public class Inventory_Compass : Inventory_Item
{
    public Inventory_Compass()
    {
        ItemID = 81;
        ItemName = "Compass";
        PluralName = "Compasses";
        ItemDescription = "Helps navigate around the island.";
        ItemMainUsageButton = string.Empty;
        ItemTexture = (Texture2D)Resources.Load("Images/Tools/compass", typeof(Texture2D));

        // general attributes
        ItemIsStackable = false;

        ItemAmount = 1;

        ExperienceGainAmount = 40;

        ItemDegradable = true;
        ItemMaxHealth = 750;
        // CurrentHealth copies ItemMaxHealth, so this line must come after the 750 is set for the
        // compass to start at full health.
        CurrentHealth = ItemMaxHealth;
        ItemDegradableSecsPerDamage = 3;

        ItemWearable = false;
        ItemConsumable = true;
        InventoryItemTypeObject = InventoryItemType.None;

        // consumable attributes
        ConsumableEffectTime = 0.0f;
        InventoryItemConsumableEffectType = ConsumableEffectType.None;

        ItemConsumable = true;
        HungerHealAmount = 0;

        ItemCraftable = true;
        CraftTimePer = 5.0f;
        CraftingTabType = "Miscellaneous";

        // Each ingredient is a new item instance whose ItemAmount holds the count needed, which
        // here is one ingot.
        Inventory_IronIngot ironIngot = new Inventory_IronIngot();
        ironIngot.ItemAmount = 1;
        ItemsNeededToCraft.Add(ironIngot);
    }
}
