/*
 * Builds the Glass vial item, one non-stackable, non-degradable item with its wearable and weapon
 * fields cleared, crafted in the Misc tab in 5 seconds for 10 experience. It forms a chain with
 * Sand, which smelts at a forge into the molten glass listed as an ingredient here.
 */
using UnityEngine;

public class Inventory_GlassVial : Inventory_Item
{
    public Inventory_GlassVial()
    {
        ItemID = 104;
        ItemName = "Glass vial";
        PluralName = "Glass vials";
        ItemDescription = "Used for storing brews.";
        ItemMainUsageButton = string.Empty;
        ItemTexture = (Texture2D)Resources.Load("Images/Tools/glassVial", typeof(Texture2D));

        // general attributes
        ItemIsStackable = false;

        ItemAmount = 1;

        ExperienceGainAmount = 10;

        ItemConsumable = false;
        HungerHealAmount = 0;
        ItemDegradable = false;
        ItemMaxHealth = 0;
        CurrentHealth = 0;
        ItemDegradableSecsPerDamage = 0;
        DamageMultiplier = 0.0f;
        ItemWearable = false;
        ItemWornOn = string.Empty;
        InventoryItemTypeObject = InventoryItemType.None;
        WeaponAnimationState = string.Empty;
        WeaponSecondaryAnimationState = string.Empty;
        fireTime = 1.0f;
        secondaryFireTime = 1.0f;
        animParam = 1.0f;

        ItemCraftable = true;
        CraftTimePer = 5.0f;
        CraftingTabType = "Misc";

        Inventory_MoltenGlass moltenGlass = new Inventory_MoltenGlass();
        moltenGlass.ItemAmount = 1;
        // The pipe is listed with amount one alongside one molten glass, and the two are added in
        // that order.
        Inventory_GlassblowingPipe pipe = new Inventory_GlassblowingPipe();
        pipe.ItemAmount = 1;
        ItemsNeededToCraft.Add(moltenGlass);
        ItemsNeededToCraft.Add(pipe);
    }

    /// <summary>
    /// Restores animParam to the 1.0 that the constructor already sets.
    /// </summary>
    public override void setAnimParam()
    {
        animParam = 1.0f;
    }
}
