using UnityEngine;

/// <summary>
/// A fur hat that covers the face. It hides the hair when worn. Male version.
/// </summary>
public class Inventory_HatMaskM : Inventory_Item {

	public Inventory_HatMaskM(){
		ItemID = 136;
		ItemName = "Male hat mask";
		PluralName = "Male hat masks";
		ItemDescription = "A fur hat that covers your face and keeps out the cold.";
		ItemMainUsageButton = string.Empty;
		ItemTexture = (Texture2D) Resources.Load("Images/Equippables/Clothing/maleHatMask", typeof(Texture2D));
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
		InventoryClothingItemSlot = InventoryClothingSlot.Mask;
		InventoryClothingItemType = InventoryClothingType.Male;
		ArmorBonusWorn = 0;
		TempBonusWorn = 20;
		StaminaBonusWorn = 0;
		RadiationBonusWorn = 0;
		CanWearVestTooWithThis = true;
		DoesHideHairWhenWorn = true;

		ItemCraftable = true;
		CraftTimePer = 20.0f;
		CraftingTabType = "Male Clothing";

		Inventory_WolfSkin skin = new Inventory_WolfSkin();
		skin.ItemAmount = 1;
		ItemsNeededToCraft.Add(skin);
		Inventory_String str = new Inventory_String();
		str.ItemAmount = 1;
		ItemsNeededToCraft.Add(str);
	}
}
