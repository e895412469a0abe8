/*
 * Sets up the steel hatchet. The constructor sets text, icon, 13000 durability and a Tools recipe
 * of one steel hatchet head plus two wood logs. It then sets sword primary and kicking secondary
 * animations with a 3.75 damage multiplier. Its usable tags are enemy, cactus, tree, both building
 * tags and Interactive.
 */
using UnityEngine;

public class Inventory_SteelHatchet:Inventory_Item{
	
	//Default constructor
	public Inventory_SteelHatchet(){
		//Base
		ItemID = 63;
		ItemName = "Steel Hatchet";
		PluralName = "Steel Hatchets";
		ItemDescription = "Stronger and gets the job done.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Tools/ironHatchet", typeof(Texture2D));
		ItemIsStackable = false;
		ItemAmount = 1;
		ExperienceGainAmount = 80;
		
		//Consumable
		ItemConsumable = false;
		
		//Degradable
		ItemDegradable = true;
		ItemMaxHealth = 13000;
		// Set after the max so it starts full at 13000.
		CurrentHealth = ItemMaxHealth;
		fireStaminaCost = -5;
		
		//Wearable
		ItemWearable = true;
		ItemWornOn = "";
		InventoryItemTypeObject = Inventory_Item.InventoryItemType.Tool;
		
		ItemCraftable = true;
		CraftTimePer = 10.0f;
		
		//Craftable
		CraftingTabType = "Tools";
		// Each ingredient is a new item instance, so its own constructor runs here; the ItemAmount
		// set on it carries the quantity for this recipe.
		Inventory_SteelHatchetHead head = new Inventory_SteelHatchetHead();
		head.ItemAmount = 1;
		Inventory_WoodLogs logs = new Inventory_WoodLogs();
		logs.ItemAmount = 2;
		ItemsNeededToCraft.Add(head);
		ItemsNeededToCraft.Add(logs);
		
		//Equippable
		WeaponAnimationState = "AttackingSword";
		WeaponSecondaryAnimationState = "Kicking";
		fireTime = 1.0f;
		secondaryFireTime = 1.0f;
		
		DamageMultiplier = 3.75f;
		//Animation
		animParam = 1.0f;
		//length of item
		
		//Strings
		TagsUsableWith.Add ("enemy");
		
		TagsUsableWith.Add ("cactus");
		TagsUsableWith.Add ("tree");
		TagsUsableWith.Add ("BuildingFoundation");
		TagsUsableWith.Add ("BuildingWood");
		TagsUsableWith.Add ("Interactive");
	}
	
	public override void setAnimParam ()
	{
		// set length of item here
		animParam = 1.0f;
	}
	
}
