/*
 * Defines lead ore, ID 164, a Smeltable item tagged for a forge that cooks with TimeToCook 5, half
 * the iron ore value, into a lead bar.
 */
using UnityEngine;

public class Inventory_LeadOre : Inventory_Item {

	public Inventory_LeadOre () {
		ItemID = 164;
		ItemName = "Lead ore";
		PluralName = "Lead ores";
		ItemDescription = "Can be used for smelting.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/leadOre",typeof(Texture2D));
		ItemIsStackable=true;
		ItemAmount = 1;
		ItemConsumable=false;		
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		ItemWearable = false;
		InventoryItemTypeObject = Inventory_Item.InventoryItemType.Smeltable;	
		TagsUsableWith.Add ("forge");
		TimeToCook = 5;
		ItemAfterCooked = new Inventory_LeadBar ();
		// This sets the yield explicitly to one lead bar per ore.
		ItemAfterCooked.ItemAmount = 1;
	}
}
