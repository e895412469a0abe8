/*
 * Defines the male denim pants item, a Pants-slot garment. Its constructor sets the text, texture,
 * health, worn bonuses and cloth-and-string recipe that the inventory and crafting code read.
 */
using UnityEngine;

/// <summary>
/// Tough pants that last twice as long as cloth pants. Male version.
/// </summary>
public class Inventory_MaleDenimPants : Inventory_Item {

	public Inventory_MaleDenimPants(){
		ItemID = 122;
		ItemName = "Male denim pants";
		PluralName = "Male denim pants";
		ItemDescription = "Tough pants that last longer than cloth.";
		ItemMainUsageButton = string.Empty;
		ItemTexture = (Texture2D) Resources.Load("Images/Equippables/Clothing/maleDenimPants", typeof(Texture2D));
		ItemIsStackable = false;
		ItemAmount = 1;
		ExperienceGainAmount = 50;
		ItemConsumable = false;
		// Worn gear loses health when the player is hit.
		ItemDegradable = true;
		ItemMaxHealth = 2000;
		// CurrentHealth copies the maximum, so new pants start at 2000 of 2000 health.
		CurrentHealth = ItemMaxHealth;

		// wearable attributes
		ItemWearable = true;
		InventoryItemTypeObject = InventoryItemType.Clothing;
		InventoryClothingItemSlot = InventoryClothingSlot.Pants;
		InventoryClothingItemType = InventoryClothingType.Male;
		// Worn, they add 5 armor, 15 warmth and 5 stamina, with no radiation bonus.
		ArmorBonusWorn = 5;
		TempBonusWorn = 15;
		StaminaBonusWorn = 5;
		RadiationBonusWorn = 0;
		CanWearVestTooWithThis = true;
		DoesHideHairWhenWorn = false;

		ItemCraftable = true;
		CraftTimePer = 25.0f;
		CraftingTabType = "Male Clothing";

		// One pair needs 5 cloth and 3 strings, each listed as a fresh item whose ItemAmount is
		// the count required.
		Inventory_Cloth cloth = new Inventory_Cloth();
		cloth.ItemAmount = 5;
		ItemsNeededToCraft.Add(cloth);
		Inventory_String str = new Inventory_String();
		str.ItemAmount = 3;
		ItemsNeededToCraft.Add(str);
	}
}
