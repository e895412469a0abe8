/*
 * Builds the steel pickaxe head, a stackable part crafted in the Steel tab from three steel ingots
 * in 10 seconds for 80 experience.
 */
using UnityEngine;

public class Inventory_SteelPickaxeHead : Inventory_Item
{
    public Inventory_SteelPickaxeHead()
    {
        ItemID = 62;
        ItemName = "Steel pickaxe head";
        PluralName = "Steel pickaxe heads";
        ItemDescription = "Used for making pickaxes";
        ItemMainUsageButton = string.Empty;
        ItemTexture = (Texture2D)Resources.Load("Images/Materials/steelPickaxeHead", typeof(Texture2D));

        // general attributes
        ItemIsStackable = true;
        ItemAmount = 1;

        ExperienceGainAmount = 80;

        ItemConsumable = false;
        ItemDegradable = false;
        ItemMaxHealth = 0;
        CurrentHealth = 0;
        ItemWearable = false;

        ItemCraftable = true;
        CraftTimePer = 10.0f;
        CraftingTabType = "Steel";

        Inventory_SteelIngot steelIngot = new Inventory_SteelIngot();
        // Each of the three ingots comes from one steel ore made of three iron ore and two coal,
        // which adds up to nine iron ore and six coal.
        steelIngot.ItemAmount = 3;
        ItemsNeededToCraft.Add(steelIngot);
    }
}
