using UnityEngine;

/// <summary>
/// Empty waterskin item crafted from hide and string.
/// </summary>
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
        // The reusable flag is set to null here, not to true or false.
        isReusable = null;

        ItemConsumable = false;
        HungerHealAmount = 0;
        ItemDegradable = false;
        // Has a max health of 5 but does not degrade, and its current health starts at 0.
        ItemMaxHealth = 5;
        ItemDegradableSecsPerDamage = 0;
        DamageMultiplier = 0.0f;
        ItemWearable = false;
        ItemWornOn = string.Empty;

        ItemCraftable = true;
        CraftTimePer = 5.0f;
        // Uses the "Misc" tab name; the compass uses "Miscellaneous", so the two may be grouped
        // apart.
        CraftingTabType = "Misc";
        ExperienceGainAmount = 15;

        // Needs three animal hides and three strings.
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

    /// <summary>
    /// Resets the animation parameter to its fixed value of 1.
    /// </summary>
    public override void setAnimParam()
    {
        animParam = 1.0f;
    }
}
