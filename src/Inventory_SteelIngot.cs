/*
 * Builds the steel ingot, a stackable material worth 110 experience with no recipe of its own.
 */
using UnityEngine;

public class Inventory_SteelIngot : Inventory_Item
{
    public Inventory_SteelIngot()
    {
        ItemID = 47;
        ItemName = "Steel ingot";
        PluralName = "Steel ingots";
        ItemDescription = "Can be used for crafting.";
        ItemMainUsageButton = string.Empty;
        ItemTexture = (Texture2D)Resources.Load("Images/Materials/steelIngot", typeof(Texture2D));

        // general attributes
        ItemIsStackable = true;
        // Steel ore smelts into one of these, and the steel parts list it as their ingredient.
        ItemAmount = 1;

        ExperienceGainAmount = 110;

        ItemConsumable = false;
        ItemDegradable = false;
        ItemMaxHealth = 0;
        CurrentHealth = 0;
        ItemWearable = false;
    }
}
