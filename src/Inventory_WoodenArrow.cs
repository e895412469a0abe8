/*
 * Describes the wooden arrow as Inventory_Item data: stackable Arrow ammunition, typed None and
 * not consumable, with a DamageMultiplier of 1.0, which the steel tipped arrow doubles.
 */
using UnityEngine;

/// <summary>
/// Wooden arrow, the plainest ammunition for the bows.
/// </summary>
public class Inventory_WoodenArrow : Inventory_Item
{
	public Inventory_WoodenArrow()
	{
		ItemID = 71;
		ItemName = "Wooden arrow";
		PluralName = "Wooden arrows";
		ItemDescription = "A sharpened stick with feathers. Shot from a bow.";
		ItemMainUsageButton = string.Empty;
		ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Weapons/woodenArrow", typeof(Texture2D));

		// general attributes
		ItemIsStackable = true;

		ItemAmount = 1;

		ExperienceGainAmount = 8;

		ItemConsumable = false;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;

		ItemWearable = false;
		InventoryItemTypeObject = InventoryItemType.None;

		// weapon attributes
		ItemAmmoType = InventoryAmmoType.Arrow;
		DamageMultiplier = 1.0f;

		// crafting attributes
		ItemCraftable = true;
		CraftTimePer = 2.0f;
		CraftingTabType = "Weaponry";

		// One craft turns one stick and one feather into AmountCrafted 2 arrows. The steel tipped
		// arrow has the same yield and CraftTimePer and adds two steel tips.
		Inventory_WoodenStick stick = new Inventory_WoodenStick();
		stick.ItemAmount = 1;
		ItemsNeededToCraft.Add(stick);
		Inventory_Feather feather = new Inventory_Feather();
		feather.ItemAmount = 1;
		ItemsNeededToCraft.Add(feather);

		AmountCrafted = 2;
	}
}
