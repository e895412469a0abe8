using UnityEngine;

/// <summary>
/// The empty slot. Inventories and equip slots hold one where nothing is stored; it is saved as
/// ID 0, and a vest can be worn beside it.
/// </summary>
public class Inventory_Empty : Inventory_Item
{
	public Inventory_Empty()
	{
		ItemID = 0;
		ItemName = "empty";
		PluralName = "empty";
		ItemDescription = string.Empty;
		ItemMainUsageButton = string.Empty;
		ItemTexture = (Texture2D)Resources.Load("Images/GUI/Transparent", typeof(Texture2D));

		// general attributes
		ItemIsStackable = false;

		ItemAmount = 1;

		ItemConsumable = false;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;

		ItemWearable = false;
		InventoryItemTypeObject = InventoryItemType.None;

		// wearable attributes
		CanWearVestTooWithThis = true;
	}
}
