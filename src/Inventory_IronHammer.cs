/*
 * Builds the Iron hammer item, one non-stackable wearable tool with 8000 health that degrades. It
 * has a 2.75 damage multiplier, plays the pickaxe attack animation and is usable only on the enemy
 * tag. It is crafted in the Tools tab in 10 seconds from a hammer head and wood logs.
 */
using UnityEngine;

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
        ItemMaxHealth = 8000;
        // Set after ItemMaxHealth so the hammer starts at its full 8000.
        CurrentHealth = ItemMaxHealth;
        DamageMultiplier = 2.75f;

        ItemWearable = true;

        // wearable attributes
        ItemWornOn = string.Empty;
        InventoryItemTypeObject = InventoryItemType.Tool;
        WeaponAnimationState = "AttackingPickaxe";
        WeaponSecondaryAnimationState = string.Empty;

        fireTime = 1.0f;
        secondaryFireTime = 1.0f;
        animParam = 1.0f;

        TagsUsableWith.Add("enemy");

        ItemCraftable = true;
        CraftTimePer = 10.0f;
        CraftingTabType = "Tools";

        // One iron hammer head and two logs, each a new instance holding its count in ItemAmount,
        // are added in that order.
        Inventory_IronHammerHead head = new Inventory_IronHammerHead();
        head.ItemAmount = 1;
        Inventory_WoodLogs logs = new Inventory_WoodLogs();
        logs.ItemAmount = 2;
        ItemsNeededToCraft.Add(head);
        ItemsNeededToCraft.Add(logs);
    }

    public override void setAnimParam()
    {
        animParam = 1.0f;
    }
}
