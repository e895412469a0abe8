/*
 * Defines the steel bowl, a plain item of type None that is neither degradable nor wearable. It is
 * crafted in the Steel tab from two steel ingots, with a CraftTimePer of 5 rather than the 10 the
 * tools here use. The steel bowl of water names a new instance of this class as its isReusable
 * item.
 */
using UnityEngine;

public class Inventory_SteelBowl:Inventory_Item{
	
	public Inventory_SteelBowl(){
		//Base
		ItemID = 79;
		ItemName = "Steel bowl";
		PluralName = "Steel bowls";
		ItemDescription = "Good for heating liquids.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Tools/steelBowl", typeof(Texture2D));
		ItemIsStackable = false;
		ItemAmount = 1;
		ExperienceGainAmount = 40;
		
		//Consumable
		ItemConsumable = false;
		
		//Degradable
		ItemDegradable = false;
		// Max and current durability, seconds per damage and the damage multiplier are all zero,
		// consistent with ItemDegradable being false.
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		
		ItemDegradableSecsPerDamage = 0;
		DamageMultiplier = 0.0f;
		//Wearable
		ItemWearable = false;
		ItemWornOn = "";
		
		//Equippable
		InventoryItemTypeObject = Inventory_Item.InventoryItemType.None;
		WeaponAnimationState = "";
		WeaponSecondaryAnimationState = "";
		fireTime = 1.0f;
		secondaryFireTime = 1.0f;
		
		//Animation
		animParam = 1.0f;
		//length of item
		
		//Craftable
		ItemCraftable = true;
		CraftTimePer = 5.0f;
		CraftingTabType = "Steel";
		Inventory_SteelIngot ingot = new Inventory_SteelIngot();
		ingot.ItemAmount = 2;
		ItemsNeededToCraft.Add(ingot);
		
	}
	public override void setAnimParam ()
	{
		// set length of item here
		animParam = 1.0f;
	}
}
