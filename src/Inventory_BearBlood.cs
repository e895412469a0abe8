/*
 * Defines bear blood, ID 121, a stackable brewing ingredient that is explicitly not craftable,
 * with CraftTimePer 0 and the same string for its singular and plural names.
 */
using UnityEngine;

public class Inventory_BearBlood : Inventory_Item {

	public Inventory_BearBlood () {
		ItemID = 121;
		ItemName = "Bear blood";
		PluralName = "Bear blood";
		ItemDescription = "Useful ingredient for brews.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/bearBlood",typeof(Texture2D));
		ItemIsStackable=true;
		ItemAmount = 1;
		ItemConsumable=false;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		ItemWearable = false;
		ItemCraftable = false;
		CraftTimePer = 0;
	}
}
