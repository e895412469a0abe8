/*
 * Defines fiber, ID 139, crafted on the Materials tab from three sugar with CraftTimePer 5, giving
 * 3 experience and one unit per craft; Cloth's recipe in turn asks for two fiber.
 */
using UnityEngine;

public class Inventory_Fiber : Inventory_Item {
	public Inventory_Fiber(){
		ItemID = 139;
		ItemName = "Fiber";
		PluralName = "Fiber";
		ItemDescription = "Useful for crafting.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D) Resources.Load("Images/Materials/fiber",typeof(Texture2D));
		ItemIsStackable = true;
		ItemAmount = 1;
		ItemConsumable = false;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		ItemWearable = false;
		InventoryItemTypeObject = Inventory_Item.InventoryItemType.None;
		ItemCraftable = true;
		CraftTimePer = 5;
		CraftingTabType = "Materials";	
		ExperienceGainAmount = 3;
		Inventory_Sugar sugar = new Inventory_Sugar ();
		sugar.ItemAmount = 3;
		ItemsNeededToCraft.Add (sugar);
		AmountCrafted = 1;
	}
}
