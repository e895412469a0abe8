/*
 * Builds the Empty waterskin item, one non-stackable, non-degradable item with no damage, crafted
 * in the Misc tab over 5 seconds for 15 experience. setAnimParam restores animParam to the 1.0
 * that the constructor sets.
 */
using UnityEngine;

public class Inventory_EmptyWaterskin : Inventory_Item
{
    public Inventory_EmptyWaterskin()
    {
        ItemID = 130;
        ItemName = "Empty waterskin";
        PluralName = "Empty waterskin";
        ItemDescription = "Good for carrying liquids.";
        ItemMainUsageButton = string.Empty;
        ItemTexture = (Texture2D)Resources.Load("Images/Tools/waterskin", typeof(Texture2D));

        // general attributes
        ItemIsStackable = false;

        ItemAmount = 1;

        CurrentHealth = 0;
        isReusable = null;

        ItemConsumable = false;
        HungerHealAmount = 0;
        ItemDegradable = false;
        ItemMaxHealth = 5;
        ItemDegradableSecsPerDamage = 0;
        DamageMultiplier = 0.0f;
        ItemWearable = false;
        ItemWornOn = string.Empty;

        ItemCraftable = true;
        CraftTimePer = 5.0f;
        CraftingTabType = "Misc";
        ExperienceGainAmount = 15;

        // Ingredients are added as new instances with their counts in ItemAmount: three animal
        // hides, then three strings. Since one string is crafted from one hide, making it all from
        // hides takes six.
        Inventory_AnimalHide hide = new Inventory_AnimalHide();
        hide.ItemAmount = 3;
        ItemsNeededToCraft.Add(hide);
        Inventory_String str = new Inventory_String();
        str.ItemAmount = 3;
        ItemsNeededToCraft.Add(str);

        WeaponAnimationState = string.Empty;
        WeaponSecondaryAnimationState = string.Empty;
        fireTime = 1.0f;
        secondaryFireTime = 1.0f;
        animParam = 1.0f;
    }

    public override void setAnimParam()
    {
        animParam = 1.0f;
    }
}
