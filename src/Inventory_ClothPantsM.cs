/*
 * Defines the male cloth pants. They match the female pair in stats, recipe and craft time, but
 * use ID 120, the "Male Clothing" tab and InventoryClothingType.Male. They form a single
 * pants-slot garment with 1000 health, crafted in 20 seconds from 3 cloth and 2 string.
 */
using UnityEngine;

/// <summary>
/// Plain pants made from cloth. Male version.
/// </summary>
public class Inventory_ClothPantsM : Inventory_Item {

	public Inventory_ClothPantsM(){
		ItemID = 120;
		ItemName = "Male cloth pants";
		PluralName = "Male cloth pants";
		ItemDescription = "Simple pants made from cloth.";
		ItemMainUsageButton = string.Empty;
		ItemTexture = (Texture2D) Resources.Load("Images/Equippables/Clothing/maleClothPants", typeof(Texture2D));
		ItemIsStackable = false;
		ItemAmount = 1;
		ExperienceGainAmount = 40;
		ItemConsumable = false;
		// Worn gear loses health when the player is hit.
		ItemDegradable = true;
		ItemMaxHealth = 1000;
		CurrentHealth = ItemMaxHealth;

		// wearable attributes
		ItemWearable = true;
		InventoryItemTypeObject = InventoryItemType.Clothing;
		InventoryClothingItemSlot = InventoryClothingSlot.Pants;
		InventoryClothingItemType = InventoryClothingType.Male;
		ArmorBonusWorn = 2;
		TempBonusWorn = 10;
		StaminaBonusWorn = 5;
		RadiationBonusWorn = 0;
		CanWearVestTooWithThis = true;
		DoesHideHairWhenWorn = false;

		ItemCraftable = true;
		CraftTimePer = 20.0f;
		CraftingTabType = "Male Clothing";

		// Each ingredient is its own item instance whose ItemAmount gives the count needed: here 3
		// cloth, then 2 string.
		Inventory_Cloth cloth = new Inventory_Cloth();
		cloth.ItemAmount = 3;
		ItemsNeededToCraft.Add(cloth);
		Inventory_String str = new Inventory_String();
		str.ItemAmount = 2;
		ItemsNeededToCraft.Add(str);
	}
}
