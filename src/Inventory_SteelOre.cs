/*
 * Builds steel ore, a stackable smeltable material that can be both crafted and smelted. Crafting
 * in the Materials tab takes three iron ore and two coal over 3 seconds. Smelting at a forge takes
 * 10 seconds and yields one steel ingot.
 */
using UnityEngine;

public class Inventory_SteelOre : Inventory_Item
{
    public Inventory_SteelOre()
    {
        ItemID = 69;
        ItemName = "Steel ore";
        PluralName = "Steel ores";
        ItemDescription = "Can be used for smelting.";
        ItemMainUsageButton = string.Empty;
        ItemTexture = (Texture2D)Resources.Load("Images/Materials/ironOre", typeof(Texture2D));

        // general attributes
        ExperienceGainAmount = 20;
        ItemIsStackable = true;

        ItemAmount = 1;

        ItemConsumable = false;
        ItemDegradable = false;
        ItemMaxHealth = 0;
        CurrentHealth = 0;
        ItemWearable = false;

        InventoryItemTypeObject = InventoryItemType.Smeltable;

        TagsUsableWith.Add("forge");
        TimeToCook = 10.0f;
        ItemAfterCooked = new Inventory_SteelIngot();
        ItemAfterCooked.ItemAmount = 1;

        ItemCraftable = true;
        CraftTimePer = 3.0f;
        CraftingTabType = "Materials";

        // Worked through, one steel ingot costs three iron ore and two coal, plus the forge time.
        Inventory_IronOre ironOre = new Inventory_IronOre();
        ironOre.ItemAmount = 3;
        Inventory_Coal coal = new Inventory_Coal();
        coal.ItemAmount = 2;
        ItemsNeededToCraft.Add(ironOre);
        ItemsNeededToCraft.Add(coal);
    }
}
