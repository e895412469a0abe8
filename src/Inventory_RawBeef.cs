/*
 * Builds raw beef, a stackable non-consumable item worth 50 experience that cooks at a fire in 6
 * seconds into cooked beef.
 */
using UnityEngine;

public class Inventory_RawBeef : Inventory_Item
{
    public Inventory_RawBeef()
    {
        ItemID = 56;
        ItemName = "Raw beef";
        PluralName = "Raw beef";
        ItemDescription = "A juicy beef steak.";
        ItemMainUsageButton = string.Empty;
        ItemTexture = (Texture2D)Resources.Load("Images/Consumables/rawBearMeat", typeof(Texture2D));

        // general attributes
        ItemIsStackable = true;

        ItemAmount = 1;

     	ExperienceGainAmount = 50;

        ItemConsumable = false;
        ItemDegradable = false;
        ItemMaxHealth = 0;
        CurrentHealth = 0;
        ItemWearable = false;

		isCookable = true;
		TagsUsableWith.Add("fire");
		TimeToCook = 6.0f;
		// The result is a fresh Inventory_CookedBeef whose ItemAmount is set to one, the same
		// result type that raw elephant and rhino meat give.
		ItemAfterCooked = new Inventory_CookedBeef();
       	ItemAfterCooked.ItemAmount = 1;
    }
}
