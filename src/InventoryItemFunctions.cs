/*
 * Keeps inventories as delimited strings in GameMemory under the current game's ID, and converts
 * them to and from lists of Inventory_Item. Each slot is written as "ID;Amount;Health" and slots
 * are joined by commas. The player's items live under "PlayerInventory", worn items under
 * "PlayerEquipInventory", and containers under "ItemInventory " plus their number. Most methods
 * read the list, change it, write the whole string back and then refresh the UI panels. Changes
 * that can alter the selected quick-slot item also call WearWeapon, so the held weapon follows the
 * stored inventory.
 */
using UnityEngine;
using System.Collections.Generic;

public class InventoryItemFunctions : MonoBehaviour
{
	/// <summary>
	/// Builds one "ID;Amount;Health," entry per slot and then cuts off the last comma, so slots
	/// with IDs 5 and 7 give "5;3;100,7;1;40". The list must hold at least one item for that final
	/// cut to have a character to remove.
	/// </summary>
	public static string ParseInventoryItemsToString(List<Inventory_Item> _itemList)
	{
		string returnStr = string.Empty;
		
		for(int i=0;i<_itemList.Count;i++)
		{
			returnStr = returnStr + _itemList[i].ItemID + ";" + _itemList[i].ItemAmount + ";" + _itemList[i].CurrentHealth + ",";
		}
		
		return returnStr.Substring(0, returnStr.Length - 1);
	}
	
	/// <summary>
	/// Reverses the string format: it splits on commas and turns a bare "0" entry into an empty
	/// slot. Any other entry builds the item type from its leading ID, then overwrites amount and
	/// health with the stored values. Slot order follows the string, so list indexes match stored
	/// slot numbers.
	/// </summary>
	public static List<Inventory_Item> ParseInventoryItemsFromString(string str)
	{
		List<Inventory_Item> returnValue = new List<Inventory_Item>();
		
		// ","[0] is the comma character, which selects the char overload of Split.
		List<string> itemStrings = new List<string>(str.Split(","[0]));
		
		for(int i=0;i<itemStrings.Count;i++)
		{
			string itemStr = itemStrings[i];
			
			if(itemStr == "0")
			{
				returnValue.Add(new Inventory_Empty());
			}
			else
			{
				// Each helper splits the entry again and reads one field with int.Parse, so a
				// non-numeric field throws FormatException.
				Inventory_Item item = GetItemTypeFromID(GetItemIDFromItemString(itemStrings[i]));
				
				item.ItemAmount = GetItemAmountFromItemString(itemStrings[i]);
				item.CurrentHealth = GetItemHealthFromItemString(itemStrings[i]);
				
				returnValue.Add(item);
			}
		}
		
		return returnValue;
	}
	
	/// <summary>
	/// Zero selects the player's own inventory. Any other number reads the container stored under
	/// "ItemInventory " plus that number, as in "ItemInventory 3".
	/// </summary>
	public static List<Inventory_Item> GetInventoryItems(int inventoryID=0)
	{
		if(inventoryID == 0)
		{
			return ParseInventoryItemsFromString(GameMemory.GetString(CurrentGame.instance.CURRENT_GAME_ID, "PlayerInventory"));
		}
		else
		{
			return ParseInventoryItemsFromString(GameMemory.GetString(CurrentGame.instance.CURRENT_GAME_ID, "ItemInventory " + inventoryID));
		}
	}
	
	public static Inventory_Item GetInvItemsAtSlotNumber(int _slotNum)
	{
		List<Inventory_Item> _items = GetInventoryItems();
		
		return _items[_slotNum];
	}
	
	/// <summary>
	/// Produces the same comma and semicolon layout as ParseInventoryItemsToString, built through
	/// GetThisInventoryItemString. The final comma is removed here too, so at least one slot is
	/// needed.
	/// </summary>
	public static string GetInventoryItemsString()
	{
		string returnStr = string.Empty;
		int _inventoryCount = GetInventoryItems().Count;
		
		List<Inventory_Item> _items = GetInventoryItems();
		
		for(int i=0;i<_inventoryCount;i++)
		{
			returnStr = returnStr + GetThisInventoryItemString(_items[i]) + ",";
		}
		
		returnStr = returnStr.Remove(returnStr.Length - 1);
		
		return returnStr;
	}
	
	/// <summary>
	/// Returns the list re-read from storage, so callers receive newly parsed objects rather than
	/// the ones they passed in.
	/// </summary>
	public static List<Inventory_Item> SetInventoryItems(List<Inventory_Item> _items)
	{
		GameMemory.Set( CurrentGame.instance.CURRENT_GAME_ID, "PlayerInventory", ParseInventoryItemsToString(_items));
		
		return GetInventoryItems();
	}
	
	/// <summary>
	/// Runs the same slot search as AddItemToInventory but changes nothing, so true means a
	/// matching stack or an empty slot exists.
	/// </summary>
	public static bool CheckIfInventoryItemCanBeAddedToPlayerInventory(Inventory_Item _item)
	{
		List<Inventory_Item> _items = ParseInventoryItemsFromString(GameMemory.GetString(CurrentGame.instance.CURRENT_GAME_ID, "PlayerInventory"));
		int _returnedCellNum = GetFirstEmptyOrStackableInventorySlotNumber(_items, _item);
		
		if(_returnedCellNum > -1)
			return true;
		
		return false;
	}
	
	/// <summary>
	/// Removes by ItemName, draining matching stacks in slot order; -1 means the whole amount
	/// carried by _itemToRemove. Example: asking for 7 with stacks of 5 and 4 empties the first
	/// slot (7 - 5 = 2 still owed) and cuts the second to 2. Each change is saved as it happens, so
	/// when matches run out early the drained slots stay drained and the method returns false.
	/// </summary>
	public static bool RemovePlayerInventoryItem(Inventory_Item _itemToRemove, int amountToRemove=-1)
	{
		List<Inventory_Item> invItems = InventoryItemFunctions.GetInventoryItems();
		
		int _removeThisAmount = 0;

		if(amountToRemove == -1)
			_removeThisAmount = _itemToRemove.ItemAmount;
		else
			_removeThisAmount = amountToRemove;
		
		for(int i=0;i<invItems.Count && _removeThisAmount > 0;i++)
		{
			if(invItems[i].ItemName == _itemToRemove.ItemName)
			{
				// A stack no larger than what is still owed is taken whole and the slot becomes
				// empty. Otherwise only the owed amount is subtracted, and the loop ends because
				// the remainder becomes zero.
				if(_removeThisAmount >= invItems[i].ItemAmount)
				{
					_removeThisAmount = _removeThisAmount - invItems[i].ItemAmount;
					
					invItems[i] = new Inventory_Empty();
					
					GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "PlayerInventory", ParseInventoryItemsToString(invItems));
				}
				else
				{
					invItems[i].ItemAmount = invItems[i].ItemAmount - _removeThisAmount;
					
					GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "PlayerInventory", ParseInventoryItemsToString(invItems));
					
					_removeThisAmount = 0;
				}
			}
		}
		
		if(_removeThisAmount > 0)
			return false;
		
		return true;
	}
	
	/// <summary>
	/// Works on the given list only and does not save it. The slot's item object is reduced in
	/// place, and a result below 1 empties the slot: a stack of 3 minus 5 gives -2, so the slot is
	/// emptied.
	/// </summary>
	public static List<Inventory_Item> RemoveInventoryItemAtSlotNumber(List<Inventory_Item> _inventoryItems, int cellNum, int amountToRemove)
	{
		Inventory_Item _item = _inventoryItems[cellNum];
		
		_item.ItemAmount = _item.ItemAmount - amountToRemove;
		
		if(_item.ItemAmount < 1)
			_item = new Inventory_Empty();
		
		_inventoryItems[cellNum] = _item;
		
		return _inventoryItems;
	}
	
	/// <summary>
	/// Returns the first slot with a matching ItemName, or a new empty item when none matches, so
	/// callers test the name instead of null.
	/// </summary>
	public static Inventory_Item FindItemInInventory(Inventory_Item _item)
	{
		List<Inventory_Item> _items = GetInventoryItems();
		
		for(int i=0;i<_items.Count;i++)
		{
			if(_items[i].ItemName == _item.ItemName)
			{
				return _items[i];
			}
		}
		
		return new Inventory_Empty();
	}
	
	/// <summary>
	/// Sums amounts across every slot with the same ItemName, so split stacks of 4 and 6 report 10.
	/// </summary>
	public static int GetTotalItemAmountInInventory(Inventory_Item _item)
	{
		List<Inventory_Item> _items = GetInventoryItems();
		
		int totalAmount=0;
		
		for(int i=0;i<_items.Count;i++)
		{
			if(_items[i].ItemName == _item.ItemName)
			{
				totalAmount = totalAmount + _items[i].ItemAmount;
			}
		}
		
		return totalAmount;
	}
	
	/// <summary>
	/// When no slot fits, it warns in chat and in the status bar and returns null. UnwearItem and
	/// the container panel rely on that null to leave their own state unchanged.
	/// </summary>
	public static List<Inventory_Item> AddItemToInventory(Inventory_Item _item)
	{
		List<Inventory_Item> _items = GetInventoryItems();
		
		int _returnedCellNum = GetFirstEmptyOrStackableInventorySlotNumber(_items, _item);
		
		if(_returnedCellNum == -1)
		{
			ChatFunctions.AddChatMessage("game",Languages.instance.Translate("You have no empty slots in inventory to take this item") + ".");
			UIFunctions.DoStatusBarWarning(Languages.instance.Translate("You have no empty slots in inventory to take this item") + ".");
			return null;
		}

		// The branch is chosen by the target slot's stack flag. A stackable slot gets the amounts
		// added; otherwise the slot is overwritten with the incoming item object.
		if(_items[_returnedCellNum].ItemIsStackable)
		{
			_items[_returnedCellNum].ItemAmount = _items[_returnedCellNum].ItemAmount + _item.ItemAmount;

			GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "PlayerInventory", ParseInventoryItemsToString(_items));
			
			// Storage is written first because GetSelectedConstantInventoryItem re-reads the
			// inventory, and the chosen slot may be the selected quick slot.
			WeaponController.instance.WearWeapon(GetSelectedConstantInventoryItem());
			
			UIFunctions.RefreshInventoryPanelItems();
			UIFunctions.RefreshConstantInventory();
		}
		else
		{
			_items[_returnedCellNum] = _item;
			
			GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "PlayerInventory", ParseInventoryItemsToString(_items));
			
			WeaponController.instance.WearWeapon(GetSelectedConstantInventoryItem());
			
			UIFunctions.RefreshInventoryPanelItems();
			UIFunctions.RefreshConstantInventory();
		}

		return _items;
	}
	
	/// <summary>
	/// Uses the same placement rules as AddItemToInventory, but on a list the caller owns, with no
	/// saving, messages or UI refresh. Null means no slot fits.
	/// </summary>
	public static List<Inventory_Item> AddItemToCustomInventory(List<Inventory_Item> _inventoryItems, Inventory_Item _item)
	{
		int _returnedCellNum = GetFirstEmptyOrStackableInventorySlotNumber(_inventoryItems, _item);

		if(_returnedCellNum == -1)
		{
			return null;
		}
		
		if(_inventoryItems[_returnedCellNum].ItemIsStackable)
		{
			_inventoryItems[_returnedCellNum].ItemAmount = _inventoryItems[_returnedCellNum].ItemAmount + _item.ItemAmount;
		}
		else
		{
			_inventoryItems[_returnedCellNum] = _item;
		}
		
		return _inventoryItems;
	}
	
	/// <summary>
	/// Finds where an item would go. A stackable item goes to the first slot with the same
	/// ItemName; failing that, any item goes to the first slot named "empty"; failing both, the
	/// result is -1. Example: for [empty, arrows x5, empty], stackable arrows get 1 and a
	/// non-stackable item gets 0. A null item only gets the empty-slot search.
	/// </summary>
	public static int GetFirstEmptyOrStackableInventorySlotNumber(List<Inventory_Item> _inventoryItems, Inventory_Item _inventoryItem=null)
	{
		int _firstEmptyCell = -1;
		int _firstStackableCell = -1;
		
		// The condition stops the loop at the first empty slot, because it requires
		// _firstEmptyCell to still be -1.
		for(int i=0;i<_inventoryItems.Count && _firstEmptyCell == -1;i++)
		{
			if(_inventoryItems[i].ItemName == "empty")
				_firstEmptyCell = i;
		}
		
		if(_inventoryItem==null || _inventoryItem.ItemIsStackable==false)
		{
			_firstStackableCell = -1;
		}
		else if(_inventoryItem.ItemIsStackable)
		{
			for(int i=0;i<_inventoryItems.Count && _firstStackableCell == -1;i++)
			{
				if(_inventoryItems[i].ItemName == _inventoryItem.ItemName)
					_firstStackableCell = i;
			}
		}
		
		int _returnCellNum = -1;
		
		// A matching stack wins over an empty slot, even when the empty slot comes earlier.
		if(_firstStackableCell>-1) 
			_returnCellNum = _firstStackableCell;
		else if(_firstEmptyCell>-1)
			_returnCellNum = _firstEmptyCell;
		else
			_returnCellNum = -1;
		
		return _returnCellNum;
	}
	
	/// <summary>
	/// Moves one slot onto another in the same list and returns the list unsaved. Same-named
	/// stackable items merge into the target and leave the source empty, so 3 arrows dropped on 4
	/// arrows give 7. Any other pair trades places, which also moves an item into an empty slot.
	/// </summary>
	public static List<Inventory_Item> AddOrSwapInventoryItemSlots(List<Inventory_Item> _inventoryItems, int _fromSlotNum, int _toSlotNum)
	{
		if(_fromSlotNum != _toSlotNum) //if they are the same cell just forget it...
		{
			Inventory_Item fromItem = _inventoryItems[_fromSlotNum];
			
			Inventory_Item toItem = _inventoryItems[_toSlotNum];
			
			if(fromItem.ItemName == toItem.ItemName && fromItem.ItemIsStackable) // Check if items are the same type and can be stacked...
			{
				toItem.ItemAmount = toItem.ItemAmount + fromItem.ItemAmount;
				_inventoryItems[_fromSlotNum] = new Inventory_Empty();
			}
			else
			{
				_inventoryItems[_fromSlotNum] = toItem; // Else just swap them...
				_inventoryItems[_toSlotNum] = fromItem;
			}
		}

		return _inventoryItems;
	}
	
	/// <summary>
	/// Reads field 0 of an "ID;Amount;Health" entry; the two helpers below read fields 1 and 2 of
	/// the same split.
	/// </summary>
	static int GetItemIDFromItemString(string itemStr)
	{
		List<string> itemStrings = new List<string>(itemStr.Split(";"[0]));
		
		return int.Parse(itemStrings[0]);
	}
	
	static int GetItemAmountFromItemString(string itemStr)
	{
		List<string> itemStrings = new List<string>(itemStr.Split(";"[0]));
		
		return int.Parse(itemStrings[1]);
	}
	
	static int GetItemHealthFromItemString(string itemStr)
	{
		List<string> itemStrings = new List<string>(itemStr.Split(";"[0]));
		
		return int.Parse(itemStrings[2]);
	}
	
	static Inventory_Item GetItemTypeFromID(int itemID)
	{
		return InventoryItemList.getItemNameFromId(itemID);
	}
	
	public static string GetThisInventoryItemString(Inventory_Item _item)
	{
		return (_item.ItemID.ToString() + ';' + _item.ItemAmount.ToString() + ';' + _item.CurrentHealth.ToString());
	}
	
	/// <summary>
	/// Produces the stored entry for the item with a different amount, leaving the item itself
	/// unchanged.
	/// </summary>
	public static string ChangeItemAmountReturnItemString(Inventory_Item _item, int _newAmount)
	{
		return (_item.ItemID.ToString() + ';' + _newAmount.ToString() + ';' + _item.CurrentHealth.ToString());
	}
	
	/// <summary>
	/// The slot to drop comes from "SelectedItemCellNumToDrop". After the slot is emptied and
	/// saved, that key is reset to -1.
	/// </summary>
	public static void DropSelectedItem()
	{
		int cellNum = GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID, "SelectedItemCellNumToDrop");
		
		List<Inventory_Item> invItems = ParseInventoryItemsFromString( GameMemory.GetString(CurrentGame.instance.CURRENT_GAME_ID, "PlayerInventory") );
		
		invItems[cellNum] = new Inventory_Empty();
		
		GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "PlayerInventory", ParseInventoryItemsToString( invItems ) );
		
		GameMemory.Set( CurrentGame.instance.CURRENT_GAME_ID, "SelectedItemCellNumToDrop", -1 );
		
		UIFunctions.RefreshInventoryPanelItems();
		UIFunctions.RefreshConstantInventory();
	}
	
	/// <summary>
	/// Applies wear to the item in the selected quick slot. An item with zero health is treated as
	/// counted stock, so the damage is subtracted from its amount. Other items lose health and,
	/// once below 1, become their isReusable item or an empty slot. Example: health 3 with damage 5
	/// gives -2, so the item is replaced.
	/// </summary>
	public static void DamageUseInventoryItem(int _damage)
	{
		List<Inventory_Item> _items = InventoryItemFunctions.GetInventoryItems();
		
		int _cellNum = GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID, "SelectedConstantInventoryCellNum");
		
		Inventory_Item _item = _items[_cellNum];
		
		if(_item.CurrentHealth == 0) // which will also mean it is stackable
		{
			_item.ItemAmount = _item.ItemAmount - _damage;
			
			if(_item.ItemAmount<1)
			{
				_item = new Inventory_Empty();
			}
		}
		else
		{
			_item.CurrentHealth = _item.CurrentHealth - _damage;
			
			if(_item.CurrentHealth<1)
			{
//				if no item replace is provided:
				
				if(_item.isReusable == null)
				{
					_item = new Inventory_Empty();
				}
				else
				{
					_item = _item.isReusable;
				}
			}
		}
		
		// The original item is kept so the broken message can check its degradable flag after the
		// slot may already hold an empty item.
		Inventory_Item _usedItem = _items[_cellNum];
		_items[_cellNum] = _item;
		
		// A degradable item worn out to an empty slot shows the broken message.
		if(_item.ItemName == "empty" && _usedItem.ItemDegradable)
			ChatFunctions.AddChatMessage("game",Languages.instance.Translate("Your item has broke") + ".");
		
		// Saved before GetSelectedConstantInventoryItem re-reads the inventory for WearWeapon.
		SetInventoryItems(_items);

		UIFunctions.RefreshInventoryPanelItems();
		UIFunctions.RefreshConstantInventory();
		
		GameObject.Find("_Controllers").GetComponent<WeaponController>().WearWeapon(InventoryItemFunctions.GetSelectedConstantInventoryItem());
	}
	
	public static void ChangeItemToNewFromCellNum(int _fromCellNum, Inventory_Item _toItem)
	{
		List<Inventory_Item> invItems = GetInventoryItems();
		
		invItems[_fromCellNum] = _toItem;
		
		SetInventoryItems(invItems);
		
		UIFunctions.RefreshInventoryPanelItems();
		UIFunctions.RefreshConstantInventory();
	}
	
	/// <summary>
	/// Subtracts uses from the slot's item. Once fewer than 1 remain, one unit of the stack is
	/// removed and the list is saved.
	/// </summary>
	public static void UseItem(int cellNum, int _numUses)
	{
		List<Inventory_Item> invItems = GetInventoryItems();
		
		invItems[cellNum].UsesLeft = invItems[cellNum].UsesLeft - _numUses;
		
		if(invItems[cellNum].UsesLeft<1)
		{
			invItems = RemoveInventoryItemAtSlotNumber(invItems, cellNum, 1);
			
			SetInventoryItems(invItems);

		}
	}
	
	public static bool DoesInventoryContainAnyItems(List<Inventory_Item> _items)
	{
		for(int i=0;i<_items.Count; i++)
		{
			if(_items[i].ItemName!="empty")
				return true;
		}
		
		return false;
	}
	
	public static int GetSelectedConstantInventoryCellNum()
	{
		return GameObject.Find("ConstantInventory").GetComponent<ConstantInventoryPrefab>().SelectedCellNum;
	}
	
	/// <summary>
	/// When the selected index is -1, a new Inventory_Club is returned instead of a slot item.
	/// </summary>
	public static Inventory_Item GetSelectedConstantInventoryItem()
	{
		if(GetSelectedConstantInventoryCellNum()==-1)
			return new Inventory_Club();
		
		return GetInventoryItems()[GetSelectedConstantInventoryCellNum()];
	}
	
	/// <summary>
	/// Returns the first slot with a matching ammo type, or a new empty item. The two methods below
	/// search by ItemName and return either the item or its slot index, with -1 when absent.
	/// </summary>
	public static Inventory_Item CheckForFirstItemByItemAmmoType(Inventory_Item.InventoryAmmoType _type)
	{
		List<Inventory_Item> invItems = GetInventoryItems();
		
		for(int i=0;i<invItems.Count; i++)
		{
			if(invItems[i].ItemAmmoType == _type)
				return invItems[i];
		}
		
		return new Inventory_Empty();
	}
	
	public static Inventory_Item CheckForFirstItemByItem(string _item)
	{
		List<Inventory_Item> invItems = GetInventoryItems();
		
		for(int i=0;i<invItems.Count; i++)
		{
			if(invItems[i].ItemName == _item)
				return invItems[i];
		}
		
		return new Inventory_Empty();
	}
	
	public static int CheckForFirstItemByItemReturnCellNum(string _item)
	{
		List<Inventory_Item> invItems = GetInventoryItems();
		
		for(int i=0;i<invItems.Count; i++)
		{
			if(invItems[i].ItemName == _item)
				return i;
		}
		
		return -1;
	}
	
	/// <summary>
	/// Takes one unit from the first slot named _ammoName, empties the slot at zero, then saves and
	/// refreshes the quick-slot bar. False means no slot had that name.
	/// </summary>
	public static bool RemoveAnAmmo(string _ammoName)
	{
		List<Inventory_Item> invItems = GetInventoryItems();
		
		for(int i=0;i<invItems.Count; i++)
		{
			if(invItems[i].ItemName == _ammoName)
			{
				invItems[i].ItemAmount = invItems[i].ItemAmount - 1;
				
				if(invItems[i].ItemAmount<1)
				{
					invItems[i] = new Inventory_Empty();
				}
				
				SetInventoryItems(invItems);

				UIFunctions.RefreshConstantInventory();

				return true;
			}
		}

		return false;
	}
	
	/// <summary>
	/// Moves a whole player slot into container thisInventoryID. A fresh item is built from the
	/// slot's name, with amount and health copied, so the container does not share the player's
	/// object. If the container has no room, a warning is shown and neither inventory is saved.
	/// </summary>
	public static void TakeItemFromPlayerToItemInventory(int thisInventoryID, int _fromCellNum)
	{
		List<Inventory_Item> invItems = GetInventoryItems();
		
		List<Inventory_Item> deployInvItems = GetInventoryItems(thisInventoryID);
		
		Inventory_Item _item = InventoryItemList.getItemClass(invItems[_fromCellNum].ItemName);
		
		_item.ItemAmount = invItems[_fromCellNum].ItemAmount;
		_item.CurrentHealth = invItems[_fromCellNum].CurrentHealth;
		
		deployInvItems = InventoryItemFunctions.AddItemToCustomInventory(deployInvItems, _item);
		
		if(deployInvItems == null)
		{
			deployInvItems = GetInventoryItems(thisInventoryID);
			ChatFunctions.AddChatMessage("game",Languages.instance.Translate("You can not store this item here.  No empty slots") + ".");
			UIFunctions.DoStatusBarWarning(Languages.instance.Translate("You can not store this item here.  No empty slots") + ".");
			return;
		}
		
		invItems = RemoveInventoryItemAtSlotNumber(invItems, _fromCellNum, invItems[_fromCellNum].ItemAmount);
		
		GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "ItemInventory " + thisInventoryID, ParseInventoryItemsToString(deployInvItems) );
		
		GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "PlayerInventory", ParseInventoryItemsToString(invItems) );
		
		invItems = RemoveInventoryItemAtSlotNumber(invItems, _fromCellNum, 9999999);
		
		UIFunctions.RefreshInventoryPanelItems();
		UIFunctions.RefreshConstantInventory();

		// Rebuilds the container's parameter string from the newly saved contents, then redraws
		// any open container panel and toggles the window panel with "Back".
		UpdateItemInventoryItemParam(thisInventoryID);
		
		if(GameObject.FindWithTag("ItemInventoryPanel")!=null)
		{
			GameObject.FindWithTag("ItemInventoryPanel").GetComponent<ItemInventoryPrefab>().UpdateInventoryView();
		}
		
		GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel(string.Empty, string.Empty, "Back", string.Empty);
	}
	
	/// <summary>
	/// Writes the container's contents into the deploy object the player is interacting with, as
	/// ID, name and item string joined by "~". Both the name and the object come from
	/// PlayerHitCollider's current selection. ItemInventoryPrefab later reads the third "~" field
	/// back as its item list.
	/// </summary>
	public static void UpdateItemInventoryItemParam(int thisInventoryID)
	{
		List<Inventory_Item> deployInvItems = GetInventoryItems(thisInventoryID);
		
		string currentlyActiveItemName = string.Empty;
		
		
		// If an item is selected -> store that items name into this Deploys Parameters...
		
		if(GameObject.Find("PlayerHitCollider").GetComponent<PlayerHitColliderInteractionController>().InteractiveItemIsSelected)
			currentlyActiveItemName = GameObject.Find("PlayerHitCollider").GetComponent<PlayerHitColliderInteractionController>().currentCollidingObject.GetComponent<DeploySaving>().ItemName;
		
		string invItemsStr = ParseInventoryItemsToString( deployInvItems );

		
		string param = thisInventoryID.ToString() + "~" + currentlyActiveItemName + "~" + invItemsStr;

		GameObject deployGameObject = null;
		
		if( GameObject.Find("PlayerHitCollider").GetComponent<PlayerHitColliderInteractionController>().InteractiveItemIsSelected)
			deployGameObject = GameObject.Find("PlayerHitCollider").GetComponent<PlayerHitColliderInteractionController>().currentCollidingObject;
		
		deployGameObject.GetComponent<DeploySaving>().ResaveDeploy(param);
	}
	
	// Equip Items Functions
	
	public static List<Inventory_Item> GetEquipItems()
	{
		// Worn items use the same string format. WearItem indexes them as 0 head, 1 torso, 2
		// pants, 3 shoes, 4 mask and 5 vest.
		return ParseInventoryItemsFromString( GameMemory.GetString( CurrentGame.instance.CURRENT_GAME_ID, "PlayerEquipInventory" ) );
	}
	
	public static void SetEquipItems(List<Inventory_Item> _items)
	{
		GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "PlayerEquipInventory", InventoryItemFunctions.ParseInventoryItemsToString( _items ) );
	}
	
	/// <summary>
	/// Maps the item's clothing slot to an equip index; any other slot value leaves -1 and nothing
	/// happens. The previously worn item is read before it is replaced, so it can be returned to
	/// the inventory at the end.
	/// </summary>
	public static void WearItem(int _slotNumToWearFrom)
	{
		Inventory_Item _itemToWear = GetInvItemsAtSlotNumber( _slotNumToWearFrom );
		
		int _slotNum = -1;
		
		switch (_itemToWear.InventoryClothingItemSlot)
		{
		case Inventory_Item.InventoryClothingSlot.Head:
			_slotNum = 0;
			break;
		case Inventory_Item.InventoryClothingSlot.Torso:
			_slotNum = 1;
			break;
		case Inventory_Item.InventoryClothingSlot.Pants:
			_slotNum = 2;
			break;
		case Inventory_Item.InventoryClothingSlot.Shoes:
			_slotNum = 3;
			break;
		case Inventory_Item.InventoryClothingSlot.Mask:
			_slotNum = 4;
			break;
		case Inventory_Item.InventoryClothingSlot.Vest:
			_slotNum = 5;
			break;
		}
		
		if(_slotNum>-1)
		{
			Inventory_Item _prevItem = GetEquipItems()[_slotNum];
			
			List<Inventory_Item> _equipItems = GetEquipItems();
			
			_equipItems[_slotNum] = _itemToWear;
			
			// The vest check runs after the vest is placed in the list, so any worn item with
			// CanWearVestTooWithThis false, the vest included, blocks it. A torso item that
			// forbids vests is blocked while equip slot 5 is not empty. Both refusals return
			// before anything is saved.
			if(_itemToWear.InventoryClothingItemSlot == Inventory_Item.InventoryClothingSlot.Vest)
			{
				for(int i=0;i<_equipItems.Count;i++)
				{
					if(_equipItems[i].CanWearVestTooWithThis == false)
					{
						ChatFunctions.AddChatMessage("game", "You can't wear this with your current torso slot.");
						UIFunctions.DoStatusBarWarning("You can't wear this with your current torso slot.");
						return;
					}
				}
			}
			else if(_itemToWear.InventoryClothingItemSlot == Inventory_Item.InventoryClothingSlot.Torso)
			{
				if(_itemToWear.CanWearVestTooWithThis == false && _equipItems[5].ItemName!="empty")
				{
					ChatFunctions.AddChatMessage("game", "Remove your vest before wearing this.");
					UIFunctions.DoStatusBarWarning("Remove your vest before wearing this.");
					return;
				}
			}

			// The steps run in order: save the equip list, take one unit from the source slot and
			// save, clear the drop selection, then hand back the old item through
			// AddItemToInventory.
			SetEquipItems(_equipItems);
			
			List<Inventory_Item> _invItems = RemoveInventoryItemAtSlotNumber(GetInventoryItems(), _slotNumToWearFrom, 1);
			
			GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "PlayerInventory", ParseInventoryItemsToString( _invItems ) );
			
			GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "SelectedItemCellNumToDrop", -1);
			
			if(_prevItem.ItemName!="empty")
				AddItemToInventory(_prevItem);
			
			UIFunctions.RefreshEquipInventory();
			UIFunctions.RefreshConstantInventory();
			UIFunctions.RefreshInventoryPanelItems();
			
			GameObject.Find("ClothesHolder").GetComponent<ClothesHolderHandler>().RefreshAllVisualClothing();
		}
	}

	/// <summary>
	/// The equip slot is cleared only when AddItemToInventory succeeds, so with a full inventory
	/// the item stays worn.
	/// </summary>
	public static void UnwearItem(int _slotNumToRemove)
	{
		Inventory_Item _item = GetEquipItems()[_slotNumToRemove];
		
		if(AddItemToInventory(_item)!=null)
		{
			List<Inventory_Item> _items = GetEquipItems();
			
			_items[_slotNumToRemove] = new Inventory_Empty();
			
			SetEquipItems(_items);
			
			UIFunctions.RefreshEquipInventory();
			UIFunctions.RefreshConstantInventory();
			UIFunctions.RefreshInventoryPanelItems();
			
			GameObject.Find("ClothesHolder").GetComponent<ClothesHolderHandler>().RefreshAllVisualClothing();
		}
	}
}
