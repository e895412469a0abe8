/*
 * Builds raw boar meat, a stackable non-consumable item that cooks at a fire in 6 seconds into one
 * cooked boar meat.
 */
using UnityEngine;

public class Inventory_RawBoarMeat : Inventory_Item
{
    public Inventory_RawBoarMeat()
    {
        ItemID = 15;
        ItemName = "Raw boar meat";
        PluralName = "Raw boar meat";
        ItemDescription = "Not very filling.";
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
		TimeToCook = 6.0f;
		// The cooked result is built along with each raw item, and its ItemAmount is set to one
		// immediately after.
		ItemAfterCooked = new Inventory_CookedBoarMeat();
		ItemAfterCooked.ItemAmount = 1;
    }
}
