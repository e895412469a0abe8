/*
 * Describes the steel tipped arrow as Inventory_Item data: stackable, not consumable and typed
 * None, it is marked as Arrow ammunition with a DamageMultiplier of 2.0, twice the wooden arrow's
 * 1.0.
 */
using UnityEngine;

/// <summary>
/// Steel tipped arrow, bow ammunition that hits harder than an iron tipped arrow.
/// </summary>
public class Inventory_SteelTippedArrow : Inventory_Item
{
	public Inventory_SteelTippedArrow()
	{
		ItemID = 76;
		ItemName = "Steel tipped arrow";
		PluralName = "Steel tipped arrows";
		ItemDescription = "Hits harder than an iron tipped arrow.";
		ItemMainUsageButton = string.Empty;
		ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Weapons/steelTippedArrow", typeof(Texture2D));

		// general attributes
		ItemIsStackable = true;

		ItemAmount = 1;

		ExperienceGainAmount = 16;

		ItemConsumable = false;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;

		ItemWearable = false;
		InventoryItemTypeObject = InventoryItemType.None;

		// weapon attributes
		ItemAmmoType = InventoryAmmoType.Arrow;
		DamageMultiplier = 2.0f;

		// crafting attributes
		ItemCraftable = true;
		CraftTimePer = 2.0f;
		CraftingTabType = "Weaponry";

		// One craft, with CraftTimePer 2.0, takes two steel tips, one stick and one feather and
		// yields AmountCrafted 2 arrows, which works out to one tip, half a stick and half a
		// feather per arrow.
		Inventory_SteelArrowTip tips = new Inventory_SteelArrowTip();
		tips.ItemAmount = 2;
		ItemsNeededToCraft.Add(tips);
		Inventory_WoodenStick stick = new Inventory_WoodenStick();
		stick.ItemAmount = 1;
		ItemsNeededToCraft.Add(stick);
		Inventory_Feather feather = new Inventory_Feather();
		feather.ItemAmount = 1;
		ItemsNeededToCraft.Add(feather);

		AmountCrafted = 2;
	}
}
