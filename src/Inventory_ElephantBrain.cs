/*
 * Defines elephant brain, ID 117, a stackable brewing ingredient that is explicitly marked not
 * craftable; unlike bear blood, it does not assign CraftTimePer here.
 */
using UnityEngine;

public class Inventory_ElephantBrain : Inventory_Item {

	public Inventory_ElephantBrain () {
		ItemID = 117;
		ItemName = "Elephant brain";
		PluralName = "Elephant brain";
		ItemDescription = "Useful ingredient for brews.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/elephantBrain",typeof(Texture2D));
		ItemIsStackable=true;
		ItemAmount = 1;
		ItemConsumable=false;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		ItemWearable = false;
		ItemCraftable = false;
	}
}
