/*
 * Defines the wooden door wall, ID 33, a stackable Building-tab deployable made from four wood
 * logs in 10 seconds.
 */
using UnityEngine;

public class Inventory_WoodenDoorWall : Inventory_Item {
	
	public Inventory_WoodenDoorWall() {

        ItemID = 33;
        ItemName = "Wooden door wall";
        PluralName = "Wooden door walls";
		ItemDescription = "A wooden wall and door.";
        ItemMainUsageButton = string.Empty;
		
        // Reuses the woodenWall icon, which the low, plain and window wall items also load, so all
        // four show the same image.
        ItemTexture = (Texture2D)Resources.Load("Images/Deployables/Building/woodenWall", typeof(Texture2D));

		ItemIsStackable	= true;
		ItemAmount = 1;
		ExperienceGainAmount = 20;
		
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
		WLog.ItemAmount = 4;
		ItemsNeededToCraft.Add(WLog);
		
		
		fireTime = 0.5f;
		
		
	}
	
	
	
}
