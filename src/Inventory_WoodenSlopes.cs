/*
 * Defines wooden slopes, ID 35, a stackable Building-tab deployable made from five wood logs, with
 * PluralName equal to ItemName.
 */
using UnityEngine;

//====================================================
//					ITEM ID: 35
//	A set of slopes for buildings.	
//====================================================
public class Inventory_WoodenSlopes : Inventory_Item {
	public Inventory_WoodenSlopes() {

        ItemID = 35;
        ItemName = "Wooden slopes";
        PluralName = "Wooden slopes";
		ItemDescription = "Used for upper level builing.";
        ItemMainUsageButton = string.Empty;
		
        // The buildingSlopes icon is also loaded by Inventory_WoodenStairs.
        ItemTexture = (Texture2D)Resources.Load("Images/Deployables/Building/buildingSlopes", typeof(Texture2D));
		
		ItemIsStackable	= true;
		ItemAmount = 1;
		ExperienceGainAmount = 32;
		
		ItemConsumable = true;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		
		ItemWearable = false;
		ItemWornOn = string.Empty;
        InventoryItemTypeObject = InventoryItemType.Deployable;
		
		ItemCraftable = true;
		CraftTimePer = 10f;
		CraftingTabType = "Building";
		
		
		Inventory_WoodLogs WLog = new Inventory_WoodLogs();
		// Costs five logs, where the stairs, which share this icon, cost fifteen.
		WLog.ItemAmount = 5;
		ItemsNeededToCraft.Add(WLog);
		
		
		fireTime = 0.5f;
	}
	
	
	
}
