/*
 * Defines the ivory tipped arrow, stackable arrow ammunition with a 2.5 damage multiplier,
 * compared with 1.5 for the iron tipped arrow. One 2-second craft under "Weaponry" turns 2 ivory
 * arrow tips, 1 wooden stick and 1 feather into 2 arrows.
 */
using UnityEngine;

/// <summary>
/// Ivory tipped arrow, the hardest hitting bow ammunition.
/// </summary>
public class Inventory_IvoryTippedArrow : Inventory_Item
{
	public Inventory_IvoryTippedArrow()
	{
		ItemID = 77;
		ItemName = "Ivory tipped arrow";
		PluralName = "Ivory tipped arrows";
		ItemDescription = "The most lethal arrow there is.";
		ItemMainUsageButton = string.Empty;
		ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Weapons/ivoryTippedArrow", typeof(Texture2D));

		// general attributes
		ItemIsStackable = true;

		ItemAmount = 1;

		// Gives 20 experience, more than the 12 given by the iron tipped arrow.
		ExperienceGainAmount = 20;

		ItemConsumable = false;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;

		ItemWearable = false;
		InventoryItemTypeObject = InventoryItemType.None;

		// weapon attributes
		ItemAmmoType = InventoryAmmoType.Arrow;
		DamageMultiplier = 2.5f;

		// crafting attributes
		ItemCraftable = true;
		CraftTimePer = 2.0f;
		CraftingTabType = "Weaponry";

		Inventory_IvoryArrowTip tips = new Inventory_IvoryArrowTip();
		tips.ItemAmount = 2;
		ItemsNeededToCraft.Add(tips);
		Inventory_WoodenStick stick = new Inventory_WoodenStick();
		stick.ItemAmount = 1;
		ItemsNeededToCraft.Add(stick);
		Inventory_Feather feather = new Inventory_Feather();
		feather.ItemAmount = 1;
		ItemsNeededToCraft.Add(feather);

		// Two arrows per craft, one for each tip.
		AmountCrafted = 2;
	}
}
