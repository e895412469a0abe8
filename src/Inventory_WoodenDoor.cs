using UnityEngine;

/// <summary>
/// Template for the wooden door, item 39, a deployable that can be picked back up.
/// </summary>
public class Inventory_WoodenDoor : Inventory_Item {
	
	public Inventory_WoodenDoor() {

        ItemID = 39;
        ItemName = "Wooden door";
        PluralName = "Wooden doors";
		ItemDescription = "A wooden door.";
        ItemMainUsageButton = string.Empty;
		
        ItemTexture = (Texture2D)Resources.Load("Images/Deployables/Building/woodenDoor", typeof(Texture2D));
		// This value is assigned again below. Only the last assignment holds once the constructor
		// finishes.
		ExperienceGainAmount = 25;
		
		ItemIsStackable	= true;
		ItemAmount = 1;
		
		ItemConsumable = true;
		// This is the experience value that stays: 80.
		ExperienceGainAmount = 80;
		
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		
		ItemWearable = false;
		ItemWornOn = string.Empty;
        InventoryItemTypeObject = InventoryItemType.Deployable;
		
		ItemCraftable = true;
		CraftTimePer = 10f;
		CraftingTabType = "Building";
		
		
		// A door costs 3 wood logs.
		Inventory_WoodLogs WLog = new Inventory_WoodLogs();
		WLog.ItemAmount = 3;
		ItemsNeededToCraft.Add(WLog);
		
		
		fireTime = 0.5f;
		
		isTakeable = true;
		
	}
	
	
	
}
