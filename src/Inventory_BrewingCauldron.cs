using UnityEngine;

//====================================================
//					ITEM ID: 110
//	Building Item! Brewing Cauldron
//====================================================

public class Inventory_BrewingCauldron : Inventory_Item {
	
	/// <summary>
	/// Template for the brewing cauldron, item 110. Its plural name is the same as its singular.
	/// </summary>
	public Inventory_BrewingCauldron() {

        ItemID = 110;
        ItemName = "Brewing cauldron";
        PluralName = "Brewing cauldron";
		ItemDescription = "Needed for making brews.";
        ItemMainUsageButton = string.Empty;
		
        ItemTexture = (Texture2D)Resources.Load("Images/Deployables/brewingCauldron", typeof(Texture2D));
		
		ItemIsStackable	= false;
		ItemAmount = 1;
		ExperienceGainAmount = 80;
		
		ItemConsumable = false;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		
		ItemWearable = false;
		ItemWornOn = string.Empty;
        InventoryItemTypeObject = InventoryItemType.Deployable;
		
		ItemCraftable = true;
		CraftTimePer = 10f;
		CraftingTabType = "Miscellaneous";
		
		// It is crafted from a whole cauldron and a whole firepit, so those items have to exist as
		// templates first.
		Inventory_Cauldron Cauldron = new Inventory_Cauldron();
		Cauldron.ItemAmount = 1;
		ItemsNeededToCraft.Add(Cauldron);
		
		// The firepit used here is a full deployable item, not a raw material.
		Inventory_Firepit FPit = new Inventory_Firepit();
		FPit.ItemAmount = 1;
		ItemsNeededToCraft.Add (FPit);
		
		isTakeable = true;
		
		fireTime = 0.5f;
	}
	
}
