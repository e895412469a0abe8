/*
 * Defines crushed stag horn, ID 119, crafted on the Materials tab from one stag horn plus one
 * pestle and mortar, with CraftTimePer 3, 35 experience and one unit per craft.
 */
using UnityEngine;

public class Inventory_CrushedStagHorn : Inventory_Item {

	public Inventory_CrushedStagHorn () {
		ItemID = 119;
		ItemName = "Crushed stag horn";
		PluralName = "Crushed stag horn";
		ItemDescription = "Useful ingredient for brews.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/crushedStagHorn",typeof(Texture2D));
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
		Inventory_StagHorn stagHorn = new Inventory_StagHorn ();
		stagHorn.ItemAmount = 1;
		// The pestle is non-stackable, and its own recipe leaves DoesDeductWhenCrafted false.
		Inventory_PestleMortar pestle = new Inventory_PestleMortar ();
		pestle.ItemAmount = 1;
		ExperienceGainAmount = 35;
		ItemsNeededToCraft.Add (stagHorn);
		ItemsNeededToCraft.Add (pestle);
		AmountCrafted = 1;
	}
}
