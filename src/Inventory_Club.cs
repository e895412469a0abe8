/*
 * Builds the Club item by filling fields inherited from Inventory_Item. The club is one
 * non-stackable, non-degradable wearable tool with a 1.1 damage multiplier, and it plays the
 * pickaxe attack animation. setAnimParam sets animParam to the same 1.0 that the constructor gives
 * it, so calling it leaves the club unchanged.
 */
using UnityEngine;

public class Inventory_Club : Inventory_Item
{
    public Inventory_Club()
    {
        ItemID = 82;
        ItemName = "Club";
        PluralName = "Clubs";
        ItemDescription = "A simple club.";
        ItemMainUsageButton = string.Empty;
        ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Weapons/WoodenClub", typeof(Texture2D));

        // general attributes
        ItemIsStackable = false;

        ItemAmount = 1;

        ItemConsumable = false;
        ItemDegradable = false;
        ItemMaxHealth = 0;
        CurrentHealth = 0;
        DamageMultiplier = 1.1f;
        ItemWearable = true;

        // wearable attributes
        ItemWornOn = string.Empty;
        InventoryItemTypeObject = InventoryItemType.Tool;
        WeaponAnimationState = "AttackingPickaxe";
        WeaponSecondaryAnimationState = string.Empty;

        fireTime = 1.0f;
        secondaryFireTime = 1.0f;
        fireStaminaCost = -25;
        animParam = 1.0f;

        // The tags enemy, tree and rock are appended in that order to the inherited TagsUsableWith
        // list.
        TagsUsableWith.Add("enemy");
        TagsUsableWith.Add("tree");
        TagsUsableWith.Add("rock");
    }

    public override void setAnimParam()
    {
        animParam = 1.0f;
    }
}
