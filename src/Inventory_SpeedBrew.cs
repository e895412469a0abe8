/*
 * Sets the inherited Inventory_Item fields for the speed brew; it differs from the other brews
 * only in ID, texture, experience and recipe, which is one brew base, two crushed stag horns and
 * two sugar for one brew.
 */
using UnityEngine;

/// <summary>
/// Speed brew. Drinking it makes the player walk and run faster for three minutes.
/// </summary>
public class Inventory_SpeedBrew : Inventory_Item
{
	public Inventory_SpeedBrew()
	{
		ItemID = 14;
		ItemName = "Speed brew";
		PluralName = "Speed brews";
		ItemDescription = "Makes you walk and run faster for three minutes.";
		ItemMainUsageButton = string.Empty;
		ItemTexture = (Texture2D)Resources.Load("Images/Consumables/speedBrew", typeof(Texture2D));

		// general attributes
		ItemIsStackable = true;

		ItemAmount = 1;

		ExperienceGainAmount = 40;

		ItemConsumable = true;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		// Health stays 0 because ItemDegradable is false; the degradable wooden shovel instead
		// sets a maximum and copies it into CurrentHealth.
		CurrentHealth = 0;

		ItemWearable = false;
		InventoryItemTypeObject = InventoryItemType.ConsumableEffect;

		// crafting attributes
		ItemCraftable = true;
		CraftTimePer = 20.0f;
		CraftingTabType = "Brews";

		Inventory_BrewBase brewBase = new Inventory_BrewBase();
		brewBase.ItemAmount = 1;
		ItemsNeededToCraft.Add(brewBase);
		Inventory_CrushedStagHorn stagHorn = new Inventory_CrushedStagHorn();
		stagHorn.ItemAmount = 2;
		ItemsNeededToCraft.Add(stagHorn);
		Inventory_Sugar sugar = new Inventory_Sugar();
		sugar.ItemAmount = 2;
		ItemsNeededToCraft.Add(sugar);

		AmountCrafted = 1;
	}
}
