/*
 * Defines cloth, ID 140, crafted on the Materials tab from two fiber and one animal hide, with
 * CraftTimePer 10 and 30 experience.
 */
using UnityEngine;

public class Inventory_Cloth : Inventory_Item {

	public Inventory_Cloth(){
		ItemID = 140;
		ItemName = "Cloth";
		PluralName = "Cloth";
		ItemDescription = "Useful for crafting.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D) Resources.Load("Images/Materials/cloth",typeof(Texture2D));
		ItemIsStackable = true;
		ItemAmount = 1;
		ItemConsumable = false;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		ItemWearable = false;
		InventoryItemTypeObject = Inventory_Item.InventoryItemType.None;
		ItemCraftable = true;
		CraftTimePer = 10;
		CraftingTabType = "Materials";	
		ExperienceGainAmount = 30;
		
		// Building the Fiber ingredient runs its constructor, which creates a Sugar of its own, so
		// one Cloth instance builds three other items and loads their textures.
		Inventory_Fiber fiber = new Inventory_Fiber ();
		fiber.ItemAmount = 2;
		ItemsNeededToCraft.Add (fiber);
		Inventory_AnimalHide hide = new Inventory_AnimalHide ();
		hide.ItemAmount = 1;
		ItemsNeededToCraft.Add (hide);
	}
}
