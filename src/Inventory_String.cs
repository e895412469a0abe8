/*
 * Builds string, a stackable material worth 5 experience, crafted in the Materials tab from one
 * animal hide in 3 seconds.
 */
using UnityEngine;

public class Inventory_String : Inventory_Item
{
    public Inventory_String()
    {
        ItemID = 70;
        ItemName = "String";
        PluralName = "Strings";
        ItemDescription = "Useful for crafting.";
        ItemMainUsageButton = string.Empty;
        ItemTexture = (Texture2D)Resources.Load("Images/Materials/string", typeof(Texture2D));

        ExperienceGainAmount = 5;

        // general attributes
        ItemIsStackable = true;

        ItemAmount = 1;

        ItemConsumable = false;
        ItemDegradable = false;
        ItemMaxHealth = 0;
        CurrentHealth = 0;
        ItemWearable = false;

        InventoryItemTypeObject = InventoryItemType.None;

        ItemCraftable = true;
        CraftTimePer = 3.0f;
        CraftingTabType = "Materials";

        // Each string takes one hide. The empty waterskin needs three strings plus three hides, so
        // it costs six hides in all.
        Inventory_AnimalHide hide = new Inventory_AnimalHide();
        hide.ItemAmount = 1;
        ItemsNeededToCraft.Add(hide);
    }
}
