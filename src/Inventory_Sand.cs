/*
 * Builds sand, a stackable smeltable material that turns into molten glass at a forge rather than
 * at a fire.
 */
using UnityEngine;

public class Inventory_Sand : Inventory_Item
{
    public Inventory_Sand()
    {
        ItemID = 100;
        ItemName = "Sand";
        PluralName = "Sand";
        ItemDescription = "Useful material to smelt glass.";
        ItemMainUsageButton = string.Empty;
        ItemTexture = (Texture2D)Resources.Load("Images/Materials/sand", typeof(Texture2D));

        // general attributes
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
        // The result object is one molten glass after a TimeToCook of 10 seconds. Since the glass
        // vial needs one molten glass, one sand covers one vial.
        ItemAfterCooked = new Inventory_MoltenGlass();
        ItemAfterCooked.ItemAmount = 1;
    }
}
