/*
 * Defines the pestle and mortar, ID 107, a non-stackable, degradable tool with 3000 health,
 * crafted on the Misc tab from five stones with CraftTimePer 10 and 30 experience.
 */
using UnityEngine;

public class Inventory_PestleMortar : Inventory_Item {

	public Inventory_PestleMortar () {
		ItemID = 107;
		ItemName = "Pestle and mortar";
		PluralName = "Pestle and mortar";
		ItemDescription = "Used for crushing materials.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/pestleMortar",typeof(Texture2D));
		ItemIsStackable=false;
		ItemAmount = 1;
		ExperienceGainAmount=30;
		ItemConsumable=false;
		ItemDegradable=true;		
		ItemMaxHealth=3000;
		CurrentHealth = ItemMaxHealth;
		ItemWearable=false;
		ItemCraftable = true;
		CraftTimePer = 10;
		CraftingTabType = "Misc";		
		Inventory_Stone stone = new Inventory_Stone ();
		stone.ItemAmount = 5;
		ItemsNeededToCraft.Add (stone);
		AmountCrafted = 1;
		// The crushed bone, crushed hound horn and crushed stag horn recipes each list one pestle,
		// and this flag is false for every one of them.
		DoesDeductWhenCrafted = false;		
	}
}
