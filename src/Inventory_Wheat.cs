/*
 * Builds wheat, a plain stackable material with no health, recipe, cooking result or wearable use.
 */
using UnityEngine;

public class Inventory_Wheat : Inventory_Item
{
    public Inventory_Wheat()
    {
        ItemID = 8;
        ItemName = "Wheat";
        PluralName = "Wheat";
        ItemDescription = "Handy for making some food.";
        ItemMainUsageButton = string.Empty;
        ItemTexture = (Texture2D)Resources.Load("Images/Materials/wheat", typeof(Texture2D));

        // general attributes
        ItemIsStackable = true;

        // New wheat starts as a stack of one.
        ItemAmount = 1;

        ItemConsumable = false;
        ItemDegradable = false;
        ItemMaxHealth = 0;
        CurrentHealth = 0;
        ItemWearable = false;
    }
}
