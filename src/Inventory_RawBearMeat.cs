/*
 * Builds raw bear meat, a stackable non-consumable item that cooks at a fire in 10 seconds into
 * one cooked bear meat.
 */
using UnityEngine;

public class Inventory_RawBearMeat : Inventory_Item
{
    public Inventory_RawBearMeat()
    {
        ItemID = 12;
        ItemName = "Raw bear meat";
        PluralName = "Raw bear meat";
        ItemDescription = "Looks tasty but needs cooking.";
        ItemMainUsageButton = string.Empty;
        ItemTexture = (Texture2D)Resources.Load("Images/Consumables/rawBearMeat", typeof(Texture2D));

        // general attributes
        ItemIsStackable = true;

        ItemAmount = 1;

        ItemConsumable = false;
        ItemDegradable = false;
        ItemMaxHealth = 0;
        CurrentHealth = 0;
        ItemWearable = false;

		isCookable = true;
		TagsUsableWith.Add("fire");
		TimeToCook = 10.0f;
		// Each raw item creates its own cooked result object, and that object's ItemAmount is set
		// to one right after.
		ItemAfterCooked = new Inventory_CookedBearMeat();
		ItemAfterCooked.ItemAmount = 1;
    }
}
