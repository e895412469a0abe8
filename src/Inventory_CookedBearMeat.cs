using UnityEngine;

/// <summary>
/// Cooked bear meat, what raw bear meat becomes on a fire. The most filling of the meats.
/// </summary>
public class Inventory_CookedBearMeat : Inventory_Item
{
	public Inventory_CookedBearMeat()
	{
		ItemID = 42;
		ItemName = "Cooked bear meat";
		PluralName = "Cooked bear meat";
		ItemDescription = "Rich and very filling.";
		ItemMainUsageButton = string.Empty;
		ItemTexture = (Texture2D)Resources.Load("Images/Consumables/cookedBearMeat", typeof(Texture2D));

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
		HungerHealAmount = 35;
	}
}
