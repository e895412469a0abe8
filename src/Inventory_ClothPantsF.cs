/*
 * Defines the female cloth pants, a single non-stackable pants-slot garment with 1000 health and
 * small armor, warmth and stamina bonuses. It is crafted in 20 seconds under the "Female Clothing"
 * tab from 3 cloth and 2 string. The constructor sets every field, and InventoryItemList builds a
 * new one on each lookup.
 */
using UnityEngine;

/// <summary>
/// Plain pants made from cloth. Female version.
/// </summary>
public class Inventory_ClothPantsF : Inventory_Item {

	public Inventory_ClothPantsF(){
		// This is the key saved in inventories and used by getItemNameFromId, so a different value
		// would stop saved items under 142 from resolving to this class.
		ItemID = 142;
		ItemName = "Female cloth pants";
		PluralName = "Female cloth pants";
		ItemDescription = "Simple pants made from cloth.";
		ItemMainUsageButton = string.Empty;
		ItemTexture = (Texture2D) Resources.Load("Images/Equippables/Clothing/femaleClothPants", typeof(Texture2D));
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
		InventoryClothingItemType = InventoryClothingType.Female;
		ArmorBonusWorn = 2;
		TempBonusWorn = 10;
		StaminaBonusWorn = 5;
		RadiationBonusWorn = 0;
		CanWearVestTooWithThis = true;
		DoesHideHairWhenWorn = false;

		ItemCraftable = true;
		CraftTimePer = 20.0f;
		CraftingTabType = "Female Clothing";

		Inventory_Cloth cloth = new Inventory_Cloth();
		cloth.ItemAmount = 3;
		ItemsNeededToCraft.Add(cloth);
		Inventory_String str = new Inventory_String();
		str.ItemAmount = 2;
		ItemsNeededToCraft.Add(str);
	}
}
