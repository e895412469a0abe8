using UnityEngine;

//====================================================
//					ITEM ID: 25
//	Building Item! Forge
//====================================================
public class Inventory_Forge : Inventory_Item {
	
	/// <summary>
	/// Template for the forge, item 25, a deployable that does not stack and can be taken back.
	/// </summary>
	public Inventory_Forge() {

        ItemID = 25;
        ItemName = "Forge";
        PluralName = "Forges";
		ItemDescription = "Used for smelting metals.";
        ItemMainUsageButton = string.Empty;
		
        // The icon path comes from the lowercased name, giving "forge".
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
		
		
		// The recipe is 3 coal and 5 stone. Because coal is required, a forge can only be made
		// once coal can be obtained.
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
