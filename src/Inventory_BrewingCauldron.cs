/*
 * Defines the brewing cauldron as a non-stackable deployable crafted from one cauldron and one
 * firepit. The constructor sets every field in place, loads a fixed icon path and builds the
 * recipe from fresh item instances, so creating one also runs the Inventory_Firepit constructor
 * and its own recipe setup.
 */
using UnityEngine;

//====================================================
//					ITEM ID: 110
//	Building Item! Brewing Cauldron
//====================================================

public class Inventory_BrewingCauldron : Inventory_Item {
	
	public Inventory_BrewingCauldron() {

        ItemID = 110;
        ItemName = "Brewing cauldron";
        // PluralName holds the same text as ItemName, so plural displays read identically.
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
		
		Inventory_Cauldron Cauldron = new Inventory_Cauldron();
		Cauldron.ItemAmount = 1;
		ItemsNeededToCraft.Add(Cauldron);
		
		Inventory_Firepit FPit = new Inventory_Firepit();
		FPit.ItemAmount = 1;
		ItemsNeededToCraft.Add (FPit);
		
		isTakeable = true;
		
		fireTime = 0.5f;
	}
	
}
