/*
 * Defines the wooden foundation, a stackable Building-tab deployable whose recipe is twenty stone
 * and five wood logs, added in that order, with a 20-second craft time.
 */
using UnityEngine;

//====================================================
//					ITEM ID: 19
//	Building Item! Foundation Wood
//====================================================
public class Inventory_WoodenFoundation : Inventory_Item {
	public Inventory_WoodenFoundation() {

        ItemID = 19;
        ItemName = "Wooden foundation";
        PluralName = "Wooden foundations";
		ItemDescription = "A foundation for any building.";
        ItemMainUsageButton = string.Empty;
		
        // The buildingFoundation icon is shared with Inventory_WoodenPanel.
        ItemTexture = (Texture2D)Resources.Load("Images/Deployables/Building/buildingFoundation", typeof(Texture2D));
		
		ItemIsStackable	= true;
		ItemAmount = 1;
		ExperienceGainAmount = 60;
		
		ItemConsumable = true;
		
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		
		ItemWearable = false;
		ItemWornOn = string.Empty;
        InventoryItemTypeObject = InventoryItemType.Deployable;
		
		ItemCraftable = true;
		CraftTimePer = 20f;
		CraftingTabType = "Building";
		
		
		// Each ingredient is a new item instance whose ItemAmount is the required count, and
		// constructing them also loads their textures.
		Inventory_Stone Stone = new Inventory_Stone();
		Stone.ItemAmount = 20;
		ItemsNeededToCraft.Add (Stone);
		
		Inventory_WoodLogs WLog = new Inventory_WoodLogs();
		WLog.ItemAmount = 5;
		ItemsNeededToCraft.Add (WLog);
		
		
		fireTime = 0.5f;
	}
	
	
	
}
