/*
 * Describes the temperature resist brew through the inherited Inventory_Item fields: a stackable
 * consumable effect with no durability, worth 40 experience and crafted in the Brews tab.
 */
using UnityEngine;

/// <summary>
/// Temperature resist brew. Drinking it shields the player from heat and cold for ten minutes.
/// </summary>
public class Inventory_TemperatureResistBrew : Inventory_Item
{
	public Inventory_TemperatureResistBrew()
	{
		ItemID = 9;
		ItemName = "Temperature resist brew";
		PluralName = "Temperature resist brews";
		ItemDescription = "Helps resist heat and cold for ten minutes.";
		ItemMainUsageButton = string.Empty;
		ItemTexture = (Texture2D)Resources.Load("Images/Consumables/temperatureResistBrew", typeof(Texture2D));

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

		// crafting attributes
		ItemCraftable = true;
		CraftTimePer = 20.0f;
		CraftingTabType = "Brews";

		// This recipe also uses bear blood, as the strength brew does, but needs one here against
		// two there; with two cactus and one brew base it makes one brew.
		Inventory_BrewBase brewBase = new Inventory_BrewBase();
		brewBase.ItemAmount = 1;
		ItemsNeededToCraft.Add(brewBase);
		Inventory_Cactus cactus = new Inventory_Cactus();
		cactus.ItemAmount = 2;
		ItemsNeededToCraft.Add(cactus);
		Inventory_BearBlood blood = new Inventory_BearBlood();
		blood.ItemAmount = 1;
		ItemsNeededToCraft.Add(blood);

		AmountCrafted = 1;
	}
}
