/*
 * Defines the iron tipped arrow, stackable arrow ammunition with a 1.5 damage multiplier and no
 * degradation. One craft under "Weaponry" takes 2 seconds and turns 2 iron arrow tips, 1 wooden
 * stick and 1 feather into 2 arrows.
 */
using UnityEngine;

/// <summary>
/// Iron tipped arrow, bow ammunition that hits harder than a wooden arrow.
/// </summary>
public class Inventory_IronTippedArrow : Inventory_Item
{
	public Inventory_IronTippedArrow()
	{
		ItemID = 73;
		ItemName = "Iron tipped arrow";
		PluralName = "Iron tipped arrows";
		ItemDescription = "Hits harder than a wooden arrow.";
		ItemMainUsageButton = string.Empty;
		ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Weapons/ironTippedArrow", typeof(Texture2D));

		// general attributes
		ItemIsStackable = true;

		ItemAmount = 1;

		ExperienceGainAmount = 12;

		ItemConsumable = false;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;

		ItemWearable = false;
		// The item type is None; ItemAmmoType, not InventoryItemTypeObject, marks this item as
		// arrow ammunition.
		InventoryItemTypeObject = InventoryItemType.None;

		// weapon attributes
		ItemAmmoType = InventoryAmmoType.Arrow;
		DamageMultiplier = 1.5f;

		// crafting attributes
		ItemCraftable = true;
		CraftTimePer = 2.0f;
		CraftingTabType = "Weaponry";

		Inventory_IronArrowTip tips = new Inventory_IronArrowTip();
		tips.ItemAmount = 2;
		ItemsNeededToCraft.Add(tips);
		Inventory_WoodenStick stick = new Inventory_WoodenStick();
		stick.ItemAmount = 1;
		ItemsNeededToCraft.Add(stick);
		Inventory_Feather feather = new Inventory_Feather();
		feather.ItemAmount = 1;
		ItemsNeededToCraft.Add(feather);

		// Two arrows per craft, so each arrow uses one of the two tips.
		AmountCrafted = 2;
	}
}
