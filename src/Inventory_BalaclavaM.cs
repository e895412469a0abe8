using UnityEngine;

/// <summary>
/// A cloth balaclava that covers the head and face. It hides the hair when worn. Male version.
/// </summary>
public class Inventory_BalaclavaM : Inventory_Item {

	public Inventory_BalaclavaM(){
		ItemID = 137;
		ItemName = "Male balaclava";
		PluralName = "Male balaclavas";
		ItemDescription = "Covers your head and face from the cold and dust.";
		ItemMainUsageButton = string.Empty;
		ItemTexture = (Texture2D) Resources.Load("Images/Equippables/Clothing/maleBalaclava", typeof(Texture2D));
		ItemIsStackable = false;
		ItemAmount = 1;
		ExperienceGainAmount = 30;
		ItemConsumable = false;
		// Worn gear loses health when the player is hit.
		ItemDegradable = true;
		ItemMaxHealth = 1000;
		CurrentHealth = ItemMaxHealth;

		// wearable attributes
		ItemWearable = true;
		InventoryItemTypeObject = InventoryItemType.Clothing;
		InventoryClothingItemSlot = InventoryClothingSlot.Mask;
		InventoryClothingItemType = InventoryClothingType.Male;
		ArmorBonusWorn = 0;
		TempBonusWorn = 15;
		StaminaBonusWorn = 0;
		RadiationBonusWorn = 5;
		CanWearVestTooWithThis = true;
		DoesHideHairWhenWorn = true;

		ItemCraftable = true;
		CraftTimePer = 15.0f;
		CraftingTabType = "Male Clothing";

		Inventory_Cloth cloth = new Inventory_Cloth();
		cloth.ItemAmount = 2;
		ItemsNeededToCraft.Add(cloth);
		Inventory_String str = new Inventory_String();
		str.ItemAmount = 1;
		ItemsNeededToCraft.Add(str);
	}
}
