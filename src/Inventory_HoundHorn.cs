/*
 * Defines hound horn, ID 114, a stackable material with no recipe; CrushedHoundHorn lists one of
 * these as an ingredient together with a pestle and mortar.
 */
using UnityEngine;

public class Inventory_HoundHorn : Inventory_Item {

	public Inventory_HoundHorn () {
		ItemID = 114;
		ItemName = "Hound horn";
		PluralName = "Hound horns";
		ItemDescription = "Useful when crushed.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/houndHorn",typeof(Texture2D));
		ItemIsStackable=true;
		ItemAmount = 1;
		ItemConsumable=false;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		ItemWearable = false;
	}
}
