/*
 * Sets up a steel bowl of water as a ConsumableDrink with a HungerHealAmount of 20. Its isReusable
 * item is a new steel bowl. It is cookable, with fire in its usable tags and a TimeToCook of 3.
 * The constructor also picks the cooked result at random, so each new instance carries its own
 * outcome.
 */
using UnityEngine;
using System;

public class Inventory_SteelBowlWater:Inventory_Item{
	
	public Inventory_SteelBowlWater(){
		//Base
		ItemID = 78;
		ItemName = "Steel bowl of water";
		PluralName = "Steel bowls of water";
		ItemDescription = "Good for heating liquids.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Tools/steelBowlWater", typeof(Texture2D));
		ItemIsStackable = false;
		ItemAmount = 1;
		CurrentHealth = 1;
		isReusable = new Inventory_SteelBowl();
		//Consumable
		ItemConsumable = true;
		HungerHealAmount = 20;
		
		//Degradable
		ItemDegradable = false;
		ItemMaxHealth = 5;
		
		ItemDegradableSecsPerDamage = 0;
		DamageMultiplier = 0.0f;
		//Wearable
		ItemWearable = false;
		ItemWornOn = "";
		
		//Equippable
		InventoryItemTypeObject = Inventory_Item.InventoryItemType.ConsumableDrink;
		WeaponAnimationState = "";
		WeaponSecondaryAnimationState = "";
		fireTime = 1.0f;
		secondaryFireTime = 1.0f;
		
		//Animation
		animParam = 1.0f;
		//length of item
		
		//Craftable
		ItemCraftable = false;
		
		isCookable = true;
		
		TagsUsableWith.Add("fire");
		TimeToCook = 3;
		
		// Random.Range with int bounds excludes the max, so roll is 0 to 99. Rolls 0–49 (half)
		// give Inventory_Empty, 50–74 (a quarter) potassium, and 75–99 (a quarter) iodine. A roll
		// of 74, for example, gives potassium.
		int roll = UnityEngine.Random.Range(0,100);
		if (roll < 50){
			ItemAfterCooked = new Inventory_Empty();
		}else if (roll<75){
			ItemAfterCooked = new Inventory_Potassium();
		}else{
			ItemAfterCooked = new Inventory_Iodine();
		}
		
		// Placed after the branches because each branch creates a fresh object, and every one
		// needs its amount set to 1.
		ItemAfterCooked.ItemAmount = 1;
	}
	public override void setAnimParam ()
	{
		// set length of item here
		animParam = 1.0f;
	}
}
