using UnityEngine;

//====================================================
//					ITEM ID: 26
//	Building Item! Anvil
//====================================================
public class Inventory_Anvil : Inventory_Item {
	/// <summary>
	/// Template for the anvil, item 26, a deployable that does not stack and is not consumed.
	/// </summary>
	public Inventory_Anvil() {

        ItemID = 26;
        ItemName = "Anvil";
        PluralName = "Anvils";
		ItemDescription = "Used for metal smithing.";
        ItemMainUsageButton = string.Empty;
		
        // The icon path comes from the lowercased name: "Images/Deployables/anvil".
        ItemTexture = (Texture2D)Resources.Load("Images/Deployables/" + ItemName.ToLower(), typeof(Texture2D));
		
		
		ItemIsStackable	= false;
		ItemAmount = 1;
		ExperienceGainAmount = 80;
		
		// It is marked not consumable, but as a deployable it can still be picked back up through
		// isTakeable.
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
		
		
		// The recipe is 2 iron ingots and 1 wood log. The list order is the order the ingredients
		// are listed in.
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
