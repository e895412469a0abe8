/*
 * Builds raw elephant meat, a stackable non-consumable item that cooks at a fire in 10 seconds.
 */
using UnityEngine;

public class Inventory_RawElephantMeat : Inventory_Item
{
    public Inventory_RawElephantMeat()
    {
        ItemID = 127;
        ItemName = "Raw elephant meat";
        PluralName = "Raw elephant meat";
        ItemDescription = "A very filling steak.";
        ItemMainUsageButton = string.Empty;
        ItemTexture = (Texture2D)Resources.Load("Images/Consumables/rhinoMeat", typeof(Texture2D));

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
		// The cooked result is an Inventory_CookedBeef with amount one, the same type that raw
		// beef and raw rhino meat produce.
		ItemAfterCooked = new Inventory_CookedBeef();
		ItemAfterCooked.ItemAmount = 1;
    }
}
