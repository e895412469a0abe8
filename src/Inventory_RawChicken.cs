/*
 * Builds raw chicken, a stackable non-consumable item that cooks at a fire in 4 seconds into one
 * cooked chicken.
 */
using UnityEngine;

public class Inventory_RawChicken : Inventory_Item
{
    public Inventory_RawChicken()
    {
        ItemID = 55;
        ItemName = "Raw chicken";
        PluralName = "Raw chickens";
        ItemDescription = "Tasty when cooked.";
        ItemMainUsageButton = string.Empty;
        ItemTexture = (Texture2D)Resources.Load("Images/Consumables/rawChicken", typeof(Texture2D));

        // general attributes
        ItemIsStackable = true;

        ItemAmount = 1;

        ItemConsumable = false;
        ItemDegradable = false;
        ItemMaxHealth = 0;
        CurrentHealth = 0;
        ItemWearable = false;

		isCookable = true;
		// The fire tag is the only entry added to TagsUsableWith, and the cooking time is 4
		// seconds against 10 for bear meat.
		TagsUsableWith.Add("fire");
		TimeToCook = 4.0f;
		ItemAfterCooked = new Inventory_CookedChicken();
		ItemAfterCooked.ItemAmount = 1;
    }
}
