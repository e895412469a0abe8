using UnityEngine;

/// <summary>
/// A cloth balaclava that covers the head and face. It hides the hair when worn. Female version.
/// </summary>
public class Inventory_BalaclavaF : Inventory_Item {

	public Inventory_BalaclavaF(){
		ItemID = 152;
		ItemName = "Female balaclava";
		PluralName = "Female balaclavas";
		ItemDescription = "Covers your head and face from the cold and dust.";
		ItemMainUsageButton = string.Empty;
		ItemTexture = (Texture2D) Resources.Load("Images/Equippables/Clothing/femaleBalaclava", typeof(Texture2D));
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
		InventoryClothingItemType = InventoryClothingType.Female;
		ArmorBonusWorn = 0;
		TempBonusWorn = 15;
		StaminaBonusWorn = 0;
		RadiationBonusWorn = 5;
		CanWearVestTooWithThis = true;
		DoesHideHairWhenWorn = true;

		ItemCraftable = true;
		CraftTimePer = 15.0f;
		CraftingTabType = "Female Clothing";

		Inventory_Cloth cloth = new Inventory_Cloth();
		cloth.ItemAmount = 2;
		ItemsNeededToCraft.Add(cloth);
		Inventory_String str = new Inventory_String();
		str.ItemAmount = 1;
		ItemsNeededToCraft.Add(str);
	}
}
