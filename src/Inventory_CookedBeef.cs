using UnityEngine;

/// <summary>
/// Cooked beef, what raw beef, rhino and elephant meat become on a fire.
/// </summary>
public class Inventory_CookedBeef : Inventory_Item
{
	public Inventory_CookedBeef()
	{
		ItemID = 43;
		ItemName = "Cooked beef";
		PluralName = "Cooked beef";
		ItemDescription = "A juicy, well cooked steak.";
		ItemMainUsageButton = string.Empty;
		ItemTexture = (Texture2D)Resources.Load("Images/Consumables/cookedBeef", typeof(Texture2D));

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
		HungerHealAmount = 30;
	}
}
