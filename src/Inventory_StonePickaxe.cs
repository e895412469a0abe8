/*
 * Sets up the stone pickaxe: 3000 durability, a 1.5 damage multiplier, a -15 fire stamina cost and
 * the pickaxe attack animation. It gets tags for enemy, rock, both building tags and Interactive.
 * It is crafted in the Tools tab from three stone and two wood logs, the same ingredients as the
 * stone hammer and stone hatchet. setAnimParam only resets animParam to 1.0.
 */
using UnityEngine;

public class Inventory_StonePickaxe:Inventory_Item{
	
	//Default constructor
	public Inventory_StonePickaxe(){
		//Base
		ItemID = 10;
		ItemName = "Stone Pickaxe";
		PluralName = "Stone Pickaxes";
		ItemDescription = "Hand made stone pickaxe.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Tools/stonePickaxe", typeof(Texture2D));
		ItemIsStackable = false;
		ItemAmount = 1;
		ExperienceGainAmount = 35;
		
		//Consumable
		ItemConsumable = false;
		
		//Degradable
		ItemDegradable = true;
		ItemMaxHealth = 3000;
		// Follows the max so the pickaxe starts at 3000.
		CurrentHealth = ItemMaxHealth;
		
		DamageMultiplier = 1.5f;
		//Wearable
		ItemWearable = true;
		ItemWornOn = "";
		fireStaminaCost = -15;
		
		//Equippable
		InventoryItemTypeObject = Inventory_Item.InventoryItemType.Tool;
		WeaponAnimationState = "AttackingPickaxe";
		WeaponSecondaryAnimationState = "";
		fireTime = 1.0f;
		secondaryFireTime = 1.0f;
		
		//Animation
		animParam = 1.0f;
		//length of item
		
		//Strings
		TagsUsableWith.Add ("enemy");
		TagsUsableWith.Add ("rock");
		TagsUsableWith.Add ("BuildingFoundation");
		TagsUsableWith.Add ("BuildingWood");
		TagsUsableWith.Add ("Interactive");
		
		//Craftable
		ItemCraftable = true;
		CraftTimePer = 10.0f;
		CraftingTabType = "Tools";
		Inventory_Stone stone = new Inventory_Stone();
		stone.ItemAmount = 3;
		Inventory_WoodLogs logs = new Inventory_WoodLogs();
		logs.ItemAmount = 2;
		ItemsNeededToCraft.Add(stone);
		ItemsNeededToCraft.Add(logs);
		
	}
	public override void setAnimParam ()
	{
		// set length of item here
		animParam = 1.0f;
	}
	
}
