/*
 * Builds the wolf skin, a plain stackable material with no health, recipe, cooking result or
 * wearable use.
 */
using UnityEngine;

public class Inventory_WolfSkin : Inventory_Item
{
    public Inventory_WolfSkin()
    {
        ItemID = 50;
        ItemName = "Wolf skin";
        PluralName = "Wolf skins";
        ItemDescription = "Material used for crafting";
        ItemMainUsageButton = string.Empty;
        ItemTexture = (Texture2D)Resources.Load("Images/Materials/wolfSkin", typeof(Texture2D));

        // general attributes
        ItemIsStackable = true;

        // Each new skin starts as a stack of one.
        ItemAmount = 1;

        ItemConsumable = false;
        ItemDegradable = false;
        ItemMaxHealth = 0;
        CurrentHealth = 0;
        ItemWearable = false;
    }
}
