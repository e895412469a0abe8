/*
 * Describes the wooden bucket through inherited Inventory_Item fields: an item typed None that
 * cannot be stacked, consumed or worn down, crafted in the Miscellaneous tab from three wood logs
 * and one string.
 */
using UnityEngine;

/// <summary>
/// Wooden bucket made from logs bound with string.
/// </summary>
public class Inventory_WoodenBucket : Inventory_Item
{
	public Inventory_WoodenBucket()
	{
		ItemID = 111;
		ItemName = "Wooden bucket";
		PluralName = "Wooden buckets";
		ItemDescription = "Good for carrying water.";
		ItemMainUsageButton = string.Empty;
		ItemTexture = (Texture2D)Resources.Load("Images/Tools/woodenBucket", typeof(Texture2D));

		// general attributes
		ItemIsStackable = false;

		// ItemAmount starts at 1 even though ItemIsStackable is false for the bucket, unlike the
		// brews and arrows.
		ItemAmount = 1;

		ExperienceGainAmount = 20;

		ItemConsumable = false;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;

		ItemWearable = false;
		InventoryItemTypeObject = InventoryItemType.None;

		// crafting attributes
		ItemCraftable = true;
		CraftTimePer = 8.0f;
		CraftingTabType = "Miscellaneous";

		Inventory_WoodLogs logs = new Inventory_WoodLogs();
		logs.ItemAmount = 3;
		ItemsNeededToCraft.Add(logs);
		Inventory_String str = new Inventory_String();
		str.ItemAmount = 1;
		ItemsNeededToCraft.Add(str);
	}
}
