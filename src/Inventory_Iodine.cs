/*
 * Defines iodine, ID 48, a stackable, non-degradable crafting material with identical singular and
 * plural names and no recipe set.
 */
using UnityEngine;

public class Inventory_Iodine : Inventory_Item {

	public Inventory_Iodine(){
		ItemID = 48;
		ItemName = "Iodine";
		PluralName = "Iodine";
		ItemDescription = "Can be used for crafting.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D) Resources.Load("Images/Materials/iodine",typeof(Texture2D));
		ItemIsStackable = true;
		ItemAmount = 1;
		ItemConsumable = false;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		ItemWearable = false;
	}
}
