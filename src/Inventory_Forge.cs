/*
 * Defines the forge as a non-stackable deployable, flagged consumable and takeable, whose recipe
 * in ItemsNeededToCraft is three coal and five stone with a 10-second craft time.
 */
using UnityEngine;

//====================================================
//					ITEM ID: 25
//	Building Item! Forge
//====================================================
public class Inventory_Forge : Inventory_Item {
	
	public Inventory_Forge() {

        ItemID = 25;
        ItemName = "Forge";
        PluralName = "Forges";
		ItemDescription = "Used for smelting metals.";
        ItemMainUsageButton = string.Empty;
		
        // Resolves to Images/Deployables/forge. If no asset is there, Resources.Load returns null
        // and ItemTexture is left null.
        ItemTexture = (Texture2D)Resources.Load("Images/Deployables/" + ItemName.ToLower(), typeof(Texture2D));
		
		
		ExperienceGainAmount = 60;
		ItemIsStackable	= false;
		ItemAmount = 1;
		
		ItemConsumable = true;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		
		ItemWearable = false;
		ItemWornOn = string.Empty;
        InventoryItemTypeObject = InventoryItemType.Deployable;
		
		ItemCraftable = true;
		CraftTimePer = 10f;
		CraftingTabType = "Miscellaneous";
		
		
		// Each ingredient is a new item instance, so its own constructor runs and loads its own
		// texture.
		Inventory_Coal Coal = new Inventory_Coal();
		Coal.ItemAmount = 3;
		ItemsNeededToCraft.Add(Coal);
		
		Inventory_Stone Stone = new Inventory_Stone();
		Stone.ItemAmount = 5;
		ItemsNeededToCraft.Add(Stone);
		
		isTakeable = true;
		
		fireTime = 0.5f;
	}
	
	
	
}
