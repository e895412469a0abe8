/*
 * Builds the stag horn, a plain stackable material with no health, no wearable use and item type
 * None.
 */
using UnityEngine;

public class Inventory_StagHorn : Inventory_Item
{
    public Inventory_StagHorn()
    {
        ItemID = 45;
        ItemName = "Stag horn";
        PluralName = "Stag horns";
        ItemDescription = "Useful for crafting.";
        ItemMainUsageButton = string.Empty;
        ItemTexture = (Texture2D)Resources.Load("Images/Materials/stagHorn", typeof(Texture2D));

        // general attributes
        ItemIsStackable = true;

        ItemAmount = 1;

        ItemConsumable = false;
        ItemDegradable = false;
        ItemMaxHealth = 0;
        CurrentHealth = 0;

        ItemWearable = false;

        // No crafting recipe, cooking result or usable tags are set for this item.
        InventoryItemTypeObject = InventoryItemType.None;
    }
}
