using UnityEngine;

/// <summary>
/// A warm jacket worn on the torso. A vest can be worn over it. Female version.
/// </summary>
public class Inventory_FemaleJacket : Inventory_Item {

	public Inventory_FemaleJacket(){
		ItemID = 141;
		ItemName = "Female jacket";
		PluralName = "Female jackets";
		ItemDescription = "A warm jacket for cold nights.";
		ItemMainUsageButton = string.Empty;
		ItemTexture = (Texture2D) Resources.Load("Images/Equippables/Clothing/femaleJacket", typeof(Texture2D));
		ItemIsStackable = false;
		ItemAmount = 1;
		ExperienceGainAmount = 60;
		ItemConsumable = false;
		// Worn gear loses health when the player is hit.
		ItemDegradable = true;
		ItemMaxHealth = 2000;
		CurrentHealth = ItemMaxHealth;

		// wearable attributes
		ItemWearable = true;
		InventoryItemTypeObject = InventoryItemType.Clothing;
		InventoryClothingItemSlot = InventoryClothingSlot.Torso;
		InventoryClothingItemType = InventoryClothingType.Female;
		ArmorBonusWorn = 5;
		TempBonusWorn = 25;
		StaminaBonusWorn = 0;
		RadiationBonusWorn = 0;
		CanWearVestTooWithThis = true;
		DoesHideHairWhenWorn = false;

		ItemCraftable = true;
		CraftTimePer = 30.0f;
		CraftingTabType = "Female Clothing";

		Inventory_Cloth cloth = new Inventory_Cloth();
		cloth.ItemAmount = 4;
		ItemsNeededToCraft.Add(cloth);
		Inventory_AnimalHide hide = new Inventory_AnimalHide();
		hide.ItemAmount = 2;
		ItemsNeededToCraft.Add(hide);
		Inventory_String str = new Inventory_String();
		str.ItemAmount = 3;
		ItemsNeededToCraft.Add(str);
	}
}
