/*
 * Sets up the steel pickaxe: 13000 durability, a 4.25 damage multiplier and the pickaxe attack
 * animation. It gets tags for enemy, rock, both building tags and Interactive. It is crafted in
 * the Tools tab from one steel pickaxe head and two wood logs, each a new item instance whose
 * ItemAmount holds the count. setAnimParam resets animParam to the 1.0 the constructor already
 * assigned.
 */
using UnityEngine;

public class Inventory_SteelPickaxe:Inventory_Item{
	
	//Default constructor
	public Inventory_SteelPickaxe(){
		//Base
		ItemID = 64;
		ItemName = "Steel pickaxe";
		PluralName = "Steel pickaxes";
		ItemDescription = "Stronger, hand made pickaxe.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Tools/ironPickaxe", typeof(Texture2D));
		ItemIsStackable = false;
		ItemAmount = 1;
		ExperienceGainAmount = 80;
		
		//Consumable
		ItemConsumable = false;
		
		//Degradable
		ItemDegradable = true;
		ItemMaxHealth = 13000;
		// Must come after the max assignment so the pickaxe starts at 13000.
		CurrentHealth = ItemMaxHealth;
		
		DamageMultiplier = 4.25f;
		//Wearable
		ItemWearable = true;
		ItemWornOn = "";
		
		fireStaminaCost = -5;
		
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
		Inventory_SteelPickaxeHead head = new Inventory_SteelPickaxeHead();
		head.ItemAmount = 1;
		Inventory_WoodLogs logs = new Inventory_WoodLogs();
		logs.ItemAmount = 2;
		ItemsNeededToCraft.Add(head);
		ItemsNeededToCraft.Add(logs);
		
	}
	public override void setAnimParam ()
	{
		// set length of item here
		animParam = 1.0f;
	}
	
}
