/*
 * Defines crushed hound horn, ID 115, crafted on the Materials tab from one hound horn plus one
 * pestle and mortar, with CraftTimePer 3, 35 experience and one unit per craft.
 */
using UnityEngine;

public class Inventory_CrushedHoundHorn : Inventory_Item {

	public Inventory_CrushedHoundHorn () {
		ItemID = 115;
		ItemName = "Crushed hound horn";
		PluralName = "Crushed hound horn";
		ItemDescription = "Useful ingredient for brews.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/crushedHoundHorn",typeof(Texture2D));
		ItemIsStackable=true;
		ItemAmount = 1;
		ItemConsumable=false;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		ItemWearable = false;
		ItemCraftable = true;
		CraftTimePer = 3;	
		CraftingTabType = "Materials";	
		Inventory_HoundHorn houndHorn = new Inventory_HoundHorn ();
		houndHorn.ItemAmount = 1;
		Inventory_PestleMortar pestle = new Inventory_PestleMortar ();
		pestle.ItemAmount = 1;
		// ExperienceGainAmount sits among the ingredient lines, but its position does not matter
		// because nothing in this constructor reads it.
		ExperienceGainAmount = 35;
		ItemsNeededToCraft.Add (houndHorn);
		ItemsNeededToCraft.Add (pestle);
		AmountCrafted = 1;
	}
}
