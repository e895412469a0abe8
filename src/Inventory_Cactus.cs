/*
 * Defines cactus, ID 131, a stackable, non-degradable brewing material with the irregular plural
 * Cacti and no recipe set.
 */
using UnityEngine;

public class Inventory_Cactus : Inventory_Item {

	public Inventory_Cactus () {
		ItemID = 131;
		ItemName = "Cactus";
		PluralName = "Cacti";
		ItemDescription = "Useful for brewing.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/cactus",typeof(Texture2D));
		ItemIsStackable = true;
		ItemAmount = 1;
		ItemConsumable=false;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		ItemWearable = false;
	}
}
