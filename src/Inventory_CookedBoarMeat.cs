using UnityEngine;

/// <summary>
/// Cooked boar meat, what raw boar meat becomes on a fire.
/// </summary>
public class Inventory_CookedBoarMeat : Inventory_Item
{
	public Inventory_CookedBoarMeat()
	{
		ItemID = 52;
		ItemName = "Cooked boar meat";
		PluralName = "Cooked boar meat";
		ItemDescription = "Tough, but filling.";
		ItemMainUsageButton = string.Empty;
		ItemTexture = (Texture2D)Resources.Load("Images/Consumables/cookedBoarMeat", typeof(Texture2D));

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
		HungerHealAmount = 25;
	}
}
