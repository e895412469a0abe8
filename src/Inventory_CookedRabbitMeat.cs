using UnityEngine;

/// <summary>
/// Cooked rabbit meat, what raw rabbit meat becomes on a fire. The least filling of the meats.
/// </summary>
public class Inventory_CookedRabbitMeat : Inventory_Item
{
	public Inventory_CookedRabbitMeat()
	{
		ItemID = 57;
		ItemName = "Cooked rabbit meat";
		PluralName = "Cooked rabbit meat";
		ItemDescription = "A small but tasty meal.";
		ItemMainUsageButton = string.Empty;
		ItemTexture = (Texture2D)Resources.Load("Images/Consumables/cookedRabbitMeat", typeof(Texture2D));

		// general attributes
		ItemIsStackable = true;

		ItemAmount = 1;

		ItemConsumable = true;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;

		ItemWearable = false;
		InventoryItemTypeObject = InventoryItemType.ConsumableFood;

		// consumable attributes
		HungerHealAmount = 15;
	}
}
