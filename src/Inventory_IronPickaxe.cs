/*
 * Builds the iron pickaxe item. The constructor sets its name, icon, 8000 durability, 3.5 damage
 * multiplier and pickaxe attack animation. It then lists the tags it can act on and a recipe of
 * one iron pickaxe head plus two wood logs. Each ingredient is a new item instance whose
 * ItemAmount carries its count. setAnimParam just restores animParam to 1.0.
 */
using UnityEngine;

public class Inventory_IronPickaxe:Inventory_Item{
	
	//Default constructor
	public Inventory_IronPickaxe(){
		//Base
		ItemID = 23;
		ItemName = "Iron pickaxe";
		PluralName = "Iron pickaxes";
		ItemDescription = "Strong, hand made pickaxe.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Tools/ironPickaxe", typeof(Texture2D));
		ExperienceGainAmount = 60;
		ItemIsStackable = false;
		ItemAmount = 1;
		
		//Consumable
		ItemConsumable = false;
		
		//Degradable
		ItemDegradable = true;
		ItemMaxHealth = 8000;
		// Must follow the ItemMaxHealth assignment so the pickaxe starts at full durability.
		CurrentHealth = ItemMaxHealth;
		
		DamageMultiplier = 3.5f;
		//Wearable
		ItemWearable = true;
		ItemWornOn = "";
		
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
		// Together with enemy, these are the same five tags the stone, steel and obsidian pickaxes
		// add.
		TagsUsableWith.Add ("rock");
		TagsUsableWith.Add ("BuildingFoundation");
		TagsUsableWith.Add ("BuildingWood");
		TagsUsableWith.Add ("Interactive");
		
		//Craftable
		ItemCraftable = true;
		CraftTimePer = 10.0f;
		CraftingTabType = "Tools";
		Inventory_IronPickaxeHead head = new Inventory_IronPickaxeHead();
		head.ItemAmount = 1;
		Inventory_WoodLogs logs = new Inventory_WoodLogs();
		logs.ItemAmount = 2;
		ItemsNeededToCraft.Add(head);
		ItemsNeededToCraft.Add(logs);
		
		fireStaminaCost = -10;
		
	}	
	public override void setAnimParam ()
	{
		// set length of item here
		animParam = 1.0f;
	}
	
}
