using UnityEngine;
using System.Collections.Generic; // for lists

/// <summary>
/// Builds the brew list in a fixed order; that order is the order shown on the panel.
/// </summary>
public class BrewingRecipes : MonoBehaviour
{
	// Return a list of items we can brew (based on inventory items)
	public static List<Inventory_Item> GetBrewableItems(string _category)
	{
		List<Inventory_Item> returnItems = new List<Inventory_Item>();
		
		if (_category == "brews") {
			Inventory_BrewBase brewBase = new Inventory_BrewBase();
			// A separate fresh instance is used for the count, so the ingredient list read there
			// is separate from the one on the listed item.
			brewBase.ItemAmount = GetQuantityCanBrew(new Inventory_BrewBase());
			returnItems.Add(brewBase);
			
			Inventory_EnergyBrew energyBrew = new Inventory_EnergyBrew();
			energyBrew.ItemAmount = GetQuantityCanBrew(new Inventory_EnergyBrew());
			returnItems.Add(energyBrew);
			
			Inventory_TemperatureResistBrew temperatureResistBrew = new Inventory_TemperatureResistBrew();
			temperatureResistBrew.ItemAmount = GetQuantityCanBrew(new Inventory_TemperatureResistBrew());
			returnItems.Add(temperatureResistBrew);
			
			Inventory_MemoryBrew memoryBrew = new Inventory_MemoryBrew();
			memoryBrew.ItemAmount = GetQuantityCanBrew(new Inventory_MemoryBrew());
			returnItems.Add(memoryBrew);
			
			Inventory_SpeedBrew speedBrew = new Inventory_SpeedBrew();
			speedBrew.ItemAmount = GetQuantityCanBrew(new Inventory_SpeedBrew());
			returnItems.Add(speedBrew);
			
			Inventory_StrengthBrew strengthBrew = new Inventory_StrengthBrew();
			strengthBrew.ItemAmount = GetQuantityCanBrew(new Inventory_StrengthBrew());
			returnItems.Add(strengthBrew);
			
			Inventory_DefenseBrew defenseBrew = new Inventory_DefenseBrew();
			defenseBrew.ItemAmount = GetQuantityCanBrew(new Inventory_DefenseBrew());
			returnItems.Add(defenseBrew);
			
			Inventory_RadiationBrew radiationBrew = new Inventory_RadiationBrew();
			radiationBrew.ItemAmount = GetQuantityCanBrew(new Inventory_RadiationBrew());
			returnItems.Add(radiationBrew);
		}
		
		return returnItems;
	}
	
	// Returns a quantity of how many of an item we can brew
	public static int GetQuantityCanBrew(Inventory_Item _item)
	{
		// If we are in creative mode, then always return a fixed amount of items
		if (GameMemory.GetString(CurrentGame.instance.CURRENT_GAME_ID, "CurrentMode") == "creative") {
			return 10;
		}
		
		List<Inventory_Item> iInventory = InventoryItemFunctions.GetInventoryItems((byte)SlotTypes.Normal); // Player inventory
		// -1 marks "no limit yet", so the first real ingredient always sets it; a recipe with only
		// "empty" ingredients returns -1.
		int quantityCanBrew = -1; // To begin with
		
		// Look through each item needed to work out quantity that is craftable
		for (int i=0; i<_item.ItemsNeededToCraft.Count; i++)
		{
			Inventory_Item possibleItemNeeded = _item.ItemsNeededToCraft[i];
			var possibleItemNeededName = possibleItemNeeded.ItemName;
			if (possibleItemNeededName == "empty") { continue; } // Skip over empty ones
			
			// See how many of this item we have in inventory
			int possibleQuantityCanBrew = InventoryItemFunctions.GetTotalItemAmountInInventory(possibleItemNeeded); // amount possesed of item
			possibleQuantityCanBrew = possibleQuantityCanBrew / possibleItemNeeded.ItemAmount; // Amount needed of this item in craft
			
			// If this is the lowest amount so far, or the first amount so far, then set it as the default limit
			if (quantityCanBrew == -1 || possibleQuantityCanBrew < quantityCanBrew)
			{
				quantityCanBrew = possibleQuantityCanBrew;
			}
		}
		
		return quantityCanBrew;
	}
	
	// Returns a boolean value as to whether this item was successfully removed from inventory
	public static bool DeductItemRecipeFromInventory(Inventory_Item _item)
	{
		// Always return true if we are in creative mode
		if (GameMemory.GetString(CurrentGame.instance.CURRENT_GAME_ID, "CurrentMode") == "creative") {
			return true;
		}
		
		bool returnBool = true;
		
		for (int i=0; i<_item.ItemsNeededToCraft.Count; i++)
		{
			// Creation may be at a higher capacity, so multiple ingredients needed
			_item.ItemsNeededToCraft[i].ItemAmount = _item.ItemsNeededToCraft[i].ItemAmount * _item.ItemAmount;
			
			// Deducts the item from inventory
			if (InventoryItemFunctions.RemovePlayerInventoryItem(_item.ItemsNeededToCraft[i], -1) == false)
			{
				// Stops at the first failure; ingredients already removed are not returned.
				returnBool = false;
				break;
			}
		}
		
		return returnBool;
	}
	
}
