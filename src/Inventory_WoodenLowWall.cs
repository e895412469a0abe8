/*
 * Defines the wooden low wall, ID 37, a stackable Building deployable. It is the cheapest wall
 * here at two wood logs and an 8-second craft time.
 */
using UnityEngine;

public class Inventory_WoodenLowWall : Inventory_Item {
	
	public Inventory_WoodenLowWall() {

        ItemID = 37;
        ItemName = "Wooden low wall";
        PluralName = "Wooden low walls";
		ItemDescription = "A small wooden wall for building.";
        ItemMainUsageButton = string.Empty;
		
        // Shares the woodenWall icon with the other wall items.
        ItemTexture = (Texture2D)Resources.Load("Images/Deployables/Building/woodenWall", typeof(Texture2D));
		
		ItemIsStackable	= true;
		ItemAmount = 1;
		ExperienceGainAmount = 22;
		
		ItemConsumable = true;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		
		ItemWearable = false;
		ItemWornOn = string.Empty;
        InventoryItemTypeObject = InventoryItemType.Deployable;
		
		ItemCraftable = true;
		CraftTimePer = 8f;
		CraftingTabType = "Building";
		
		
		Inventory_WoodLogs WLog = new Inventory_WoodLogs();
		// Two logs, against five for Inventory_WoodenWall.
		WLog.ItemAmount = 2;
		ItemsNeededToCraft.Add(WLog);
		
		
		fireTime = 0.5f;
	}
	
	
	
}
