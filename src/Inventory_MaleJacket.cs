using UnityEngine;

/// <summary>
/// A warm jacket worn on the torso. A vest can be worn over it. Male version.
/// </summary>
public class Inventory_MaleJacket : Inventory_Item {

	public Inventory_MaleJacket(){
		ItemID = 118;
		ItemName = "Male jacket";
		PluralName = "Male jackets";
		ItemDescription = "A warm jacket for cold nights.";
		ItemMainUsageButton = string.Empty;
		ItemTexture = (Texture2D) Resources.Load("Images/Equippables/Clothing/maleJacket", typeof(Texture2D));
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
		InventoryClothingItemType = InventoryClothingType.Male;
		ArmorBonusWorn = 5;
		TempBonusWorn = 25;
		StaminaBonusWorn = 0;
		RadiationBonusWorn = 0;
		CanWearVestTooWithThis = true;
		DoesHideHairWhenWorn = false;

		ItemCraftable = true;
		CraftTimePer = 30.0f;
		CraftingTabType = "Male Clothing";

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
