/*
 * Builds raw rabbit meat, a stackable non-consumable item that cooks at a fire in 3 seconds into
 * one cooked rabbit meat.
 */
using UnityEngine;

public class Inventory_RawRabbitMeat : Inventory_Item
{
    public Inventory_RawRabbitMeat()
    {
        ItemID = 54;
        ItemName = "Raw rabbit meat";
        PluralName = "Raw rabbit meat";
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
		// At 3 seconds this is the shortest cooking time among these raw meats, against 10 for
		// bear, elephant and rhino.
		TimeToCook = 3.0f;
		ItemAfterCooked = new Inventory_CookedRabbitMeat();
		ItemAfterCooked.ItemAmount = 1;
    }
}
