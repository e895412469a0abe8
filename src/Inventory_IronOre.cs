/*
 * Defines iron ore, ID 21, a Smeltable item tagged for use with a forge; cooking takes TimeToCook
 * 10 and yields one iron ingot.
 */
using UnityEngine;

public class Inventory_IronOre : Inventory_Item {

	public Inventory_IronOre () {
		ItemID = 21;
		ItemName = "Iron ore";
		PluralName = "Iron ores";
		ItemDescription = "Can be used for smelting.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/ironOre",typeof(Texture2D));
		ItemIsStackable=true;
		ItemAmount = 1;
		ItemConsumable=false;		
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		ItemWearable = false;
		InventoryItemTypeObject = Inventory_Item.InventoryItemType.Smeltable;	
		TagsUsableWith.Add ("forge");
		TimeToCook = 10;
		ItemAfterCooked = new Inventory_IronIngot ();
		// This repeats the 1 that the ingot's constructor already sets, keeping the yield explicit
		// here.
		ItemAfterCooked.ItemAmount = 1;
	}
}
