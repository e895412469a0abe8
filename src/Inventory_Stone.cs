/*
 * Builds stone, a plain stackable material with no health, recipe, cooking result or wearable use.
 */
using UnityEngine;

public class Inventory_Stone : Inventory_Item
{
    public Inventory_Stone()
    {
        ItemID = 11;
        ItemName = "Stone";
        PluralName = "Stone";
        ItemDescription = "Small rocks from the earth.";
        ItemMainUsageButton = string.Empty;
        ItemTexture = (Texture2D)Resources.Load("Images/Materials/stone", typeof(Texture2D));

        // general attributes
        ItemIsStackable = true;
        // Each new stone starts as a stack of one.
        ItemAmount = 1;

        ItemConsumable = false;
        ItemDegradable = false;
        ItemMaxHealth = 0;
        CurrentHealth = 0;
        ItemWearable = false;
    }
}
