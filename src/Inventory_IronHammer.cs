using UnityEngine;

/// <summary>
/// Iron hammer item, an equippable tool that wears down and is used on anvils.
/// </summary>
public class Inventory_IronHammer : Inventory_Item
{
    public Inventory_IronHammer()
    {
        ItemID = 31;
        ItemName = "Iron hammer";
        PluralName = "Iron hammers";
        ItemDescription = "A tool used on anvils.";
        ItemMainUsageButton = string.Empty;
        ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Tools/ironHammer", typeof(Texture2D));

        ExperienceGainAmount = 60;

        // general attributes
        ItemIsStackable = false;

        ItemAmount = 1;

        ItemConsumable = false;
        fireStaminaCost = -10;

        ItemDegradable = true;
        // Starts at its maximum health of 8000.
        ItemMaxHealth = 8000;
        CurrentHealth = ItemMaxHealth;
        // A damage multiplier of 2.75, below the iron hatchet's 3.25.
        DamageMultiplier = 2.75f;

        ItemWearable = true;

        // wearable attributes
        ItemWornOn = string.Empty;
        InventoryItemTypeObject = InventoryItemType.Tool;
        // Reuses the pickaxe attack animation.
        WeaponAnimationState = "AttackingPickaxe";
        WeaponSecondaryAnimationState = string.Empty;

        fireTime = 1.0f;
        secondaryFireTime = 1.0f;
        animParam = 1.0f;

        // Only the "enemy" tag is listed, so it cannot be used on trees or rocks.
        TagsUsableWith.Add("enemy");

        ItemCraftable = true;
        CraftTimePer = 10.0f;
        CraftingTabType = "Tools";

        // Needs one iron hammer head and two logs.
        Inventory_IronHammerHead head = new Inventory_IronHammerHead();
        head.ItemAmount = 1;
        Inventory_WoodLogs logs = new Inventory_WoodLogs();
        logs.ItemAmount = 2;
        ItemsNeededToCraft.Add(head);
        ItemsNeededToCraft.Add(logs);
    }

    /// <summary>
    /// Resets the animation parameter to its fixed value of 1.
    /// </summary>
    public override void setAnimParam()
    {
        animParam = 1.0f;
    }
}
