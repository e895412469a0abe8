using UnityEngine;

/// <summary>
/// A plain shirt worn on the torso. A vest can be worn over it. Male version.
/// </summary>
public class Inventory_MaleShirt1 : Inventory_Item {

	public Inventory_MaleShirt1(){
		ItemID = 116;
		ItemName = "Male shirt";
		PluralName = "Male shirts";
		ItemDescription = "A simple shirt that keeps you a little warmer.";
		ItemMainUsageButton = string.Empty;
		ItemTexture = (Texture2D) Resources.Load("Images/Equippables/Clothing/maleShirt", typeof(Texture2D));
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
		InventoryClothingItemSlot = InventoryClothingSlot.Torso;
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

		Inventory_Cloth cloth = new Inventory_Cloth();
		cloth.ItemAmount = 3;
		ItemsNeededToCraft.Add(cloth);
		Inventory_String str = new Inventory_String();
		str.ItemAmount = 2;
		ItemsNeededToCraft.Add(str);
	}
}
