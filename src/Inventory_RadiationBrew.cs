/*
 * Fills the inherited Inventory_Item fields for the radiation brew, a stackable consumable effect
 * that takes no damage; its recipe turns one brew base, two iodine and two potassium into one
 * brew, with a CraftTimePer of 20.
 */
using UnityEngine;

/// <summary>
/// Radiation brew. Drinking it restores the radiation bar; HungerHealAmount holds how much.
/// </summary>
public class Inventory_RadiationBrew : Inventory_Item
{
	public Inventory_RadiationBrew()
	{
		ItemID = 41;
		ItemName = "Radiation brew";
		PluralName = "Radiation brews";
		ItemDescription = "Cleanses the body of radiation.";
		ItemMainUsageButton = string.Empty;
		// Resources.Load looks the path up inside a Resources folder, without a file extension; a
		// missing asset leaves ItemTexture null rather than throwing.
		ItemTexture = (Texture2D)Resources.Load("Images/Consumables/radiationBrew", typeof(Texture2D));

		// general attributes
		ItemIsStackable = true;

		ItemAmount = 1;

		ExperienceGainAmount = 40;

		ItemConsumable = true;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;

		ItemWearable = false;
		InventoryItemTypeObject = InventoryItemType.ConsumableEffect;

		// consumable attributes
		HungerHealAmount = 40;

		// crafting attributes
		ItemCraftable = true;
		CraftTimePer = 20.0f;
		CraftingTabType = "Brews";

		Inventory_BrewBase brewBase = new Inventory_BrewBase();
		brewBase.ItemAmount = 1;
		ItemsNeededToCraft.Add(brewBase);
		Inventory_Iodine iodine = new Inventory_Iodine();
		iodine.ItemAmount = 2;
		ItemsNeededToCraft.Add(iodine);
		Inventory_Potassium potassium = new Inventory_Potassium();
		potassium.ItemAmount = 2;
		ItemsNeededToCraft.Add(potassium);

		AmountCrafted = 1;
	}
}
