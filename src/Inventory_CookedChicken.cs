using UnityEngine;

/// <summary>
/// Cooked chicken, what raw chicken becomes on a fire.
/// </summary>
public class Inventory_CookedChicken : Inventory_Item
{
	public Inventory_CookedChicken()
	{
		ItemID = 53;
		ItemName = "Cooked chicken";
		PluralName = "Cooked chickens";
		ItemDescription = "Tender and tasty.";
		ItemMainUsageButton = string.Empty;
		ItemTexture = (Texture2D)Resources.Load("Images/Consumables/cookedChicken", typeof(Texture2D));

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
		HungerHealAmount = 20;
	}
}
