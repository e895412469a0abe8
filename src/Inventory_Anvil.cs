/*
 * Defines the anvil as a single-unit, non-stackable deployable item. Its constructor sets the
 * display text, loads the icon, marks the anvil craftable under the Miscellaneous tab, and fills
 * ItemsNeededToCraft with two iron ingots and one wood log.
 */
using UnityEngine;

//====================================================
//					ITEM ID: 26
//	Building Item! Anvil
//====================================================
public class Inventory_Anvil : Inventory_Item {
	public Inventory_Anvil() {

        ItemID = 26;
        ItemName = "Anvil";
        PluralName = "Anvils";
		ItemDescription = "Used for metal smithing.";
        ItemMainUsageButton = string.Empty;
		
        // The path is built from the lowercased name, giving Images/Deployables/anvil, so renaming
        // ItemName changes which asset loads.
        ItemTexture = (Texture2D)Resources.Load("Images/Deployables/" + ItemName.ToLower(), typeof(Texture2D));
		
		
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
		
		
		Inventory_IronIngot IronIngot = new Inventory_IronIngot();
		IronIngot.ItemAmount = 2;
		ItemsNeededToCraft.Add(IronIngot);
		
		
		Inventory_WoodLogs WLog = new Inventory_WoodLogs();
		WLog.ItemAmount = 1;
		ItemsNeededToCraft.Add (WLog);
		
		isTakeable = true;
		
		fireTime = 0.5f;
	}
	
	
	
}
