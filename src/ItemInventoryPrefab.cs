/*
 * Shows one container's items in up to 16 cells and lets the player move items within it or take
 * them out. The view reads field 4 of the container's '*'-separated deployed record, whose third
 * '~' field is the item list written by UpdateItemInventoryItemParam. Moves and takes instead read
 * and write "ItemInventory " plus the ID. StartMovingInventoryItem records movingCellNum, and the
 * next MoveInventoryItem or cell selection consumes it.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemInventoryPrefab : MonoBehaviour
{
	public GameObject[] itemHealthBars;
	private Transform myTransform;
	public List<Inventory_Item> InventoryItems = new List<Inventory_Item>();
	
	public GameObject SelectedItemBorder;
	
	/// <summary>
	/// The x scale of a full-health bar; each bar is scaled by current health over maximum health.
	/// </summary>
	private float progressBarFullSize = 0.0491675f;
	
	public GameObject MovingCellsParent;
	
	public int movingCellNum = -1;
	
	/// <summary>
	/// Set from "CurrentInventoryID" on each view update and used to build the storage keys.
	/// </summary>
	int thisInventoryID = -1;
	
	void Start()
	{
		myTransform = this.transform;
		
		UpdateInventoryView();
	}
	
	public void UpdateInventoryView()
	{
		thisInventoryID = GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID, "CurrentInventoryID");
		
		string paramString = GameMemory.GetString(CurrentGame.instance.CURRENT_GAME_ID, "Deployed_" + thisInventoryID);
		
		string[] paramsItem = paramString.Split(new char[] { '*' });
		
		string inventorySaveItemsStr = paramsItem[4];
		
		// An empty item field leaves InventoryItems as it was.
		if( inventorySaveItemsStr != string.Empty)
		{
			string[] inventorySaveItems = inventorySaveItemsStr.Split("~"[0]);
			string inventoryItems = inventorySaveItems[2];
			
			InventoryItems = InventoryItemFunctions.ParseInventoryItemsFromString(inventoryItems);
		}
		
		movingCellNum = -1;
		
		for(int i=0;i<InventoryItems.Count && i<16;i++)
		{
			Inventory_Item item = InventoryItems[i];
			
			GUITexture cellImage = myTransform.Find("RightSidePanel/Cell " + i + "/ItemInventory_CellImage" + i).GetComponent<GUITexture>();
			GUIText cellText = myTransform.Find("RightSidePanel/Cell " + i + "/ItemInventory_CellText" + i).GetComponent<GUIText>();

			cellImage.texture = item.ItemTexture;
			
			if(item.ItemAmount>1)
				cellText.text = item.ItemAmount.ToString();
			else
				cellText.text = string.Empty;
			
			itemHealthBars[i].SetActive(item.ItemDegradable);

			if(item.ItemDegradable)
			{
				// The integer health values are cast to float so the ratio is not truncated.
				// Example: 30 of 60 gives 0.5, so the bar is half of progressBarFullSize.
				float itemHealthPercentLeft = (((float)item.CurrentHealth)/((float)item.ItemMaxHealth));
				
				Transform cellHealthBar = itemHealthBars[i].transform.FindChild("ItemInventory_CellHealthBar").transform;
				
				cellHealthBar.localScale = new Vector3(itemHealthPercentLeft * progressBarFullSize,1.37152f,0.62265f);
			}
		}
	}
	
	public Inventory_Item GetItemByIndex(int index)
	{
		return InventoryItems[index];
	}
	
	public void SelectInventoryItem(int _cellNum, Transform _transform)
	{		

		// Selecting while a move is pending cancels the move instead of moving the border.
		// Otherwise the border takes the cell's x and y at a fixed depth.
		if(movingCellNum!=-1)
		{
			movingCellNum = -1;
			MovingCellsParent.SetActive(false);
		}
		else
		{
			float _x = _transform.position.x;
			float _y = _transform.position.y;
			
			SelectedItemBorder.SetActive(true);
			
			Vector3 _position = new Vector3(_x, _y, 493.002f);
			
			SelectedItemBorder.transform.position = _position;
		}
	}
	
	public void StartMovingInventoryItem(int _cellNum)
	{
		MovingCellsParent.SetActive(true);
		
		movingCellNum = _cellNum;
	}
	
	public void MoveInventoryItem(int _toCellNum)
	{
		// Reloads from storage before merging or swapping so the move uses the saved contents. It
		// then saves, clears the move state, updates the deploy parameter and redraws.
		InventoryItems = InventoryItemFunctions.ParseInventoryItemsFromString( GameMemory.GetString(CurrentGame.instance.CURRENT_GAME_ID, "ItemInventory " + thisInventoryID) );
		
		List<Inventory_Item> _items = InventoryItemFunctions.AddOrSwapInventoryItemSlots(InventoryItems, movingCellNum, _toCellNum);
		
		GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "ItemInventory " + thisInventoryID, InventoryItemFunctions.ParseInventoryItemsToString( _items ) );
		
		movingCellNum = -1;
		MovingCellsParent.SetActive(false);
		
		InventoryItemFunctions.UpdateItemInventoryItemParam(thisInventoryID);
		
		UpdateInventoryView();
	}
	
	public void TakeItemFromItemToPlayerInventory(int _fromCellNum)
	{
		List<Inventory_Item> thisItemInventoryItems = InventoryItemFunctions.ParseInventoryItemsFromString(GameMemory.GetString(CurrentGame.instance.CURRENT_GAME_ID, "ItemInventory " + thisInventoryID));
		
		// The whole stack is removed from the container and saved only when the player inventory
		// accepted the item.
		if(InventoryItemFunctions.AddItemToInventory(thisItemInventoryItems[_fromCellNum])!=null)
		{
			thisItemInventoryItems = InventoryItemFunctions.RemoveInventoryItemAtSlotNumber(thisItemInventoryItems, _fromCellNum, thisItemInventoryItems[_fromCellNum].ItemAmount);
			
			GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "ItemInventory " + thisInventoryID, InventoryItemFunctions.ParseInventoryItemsToString(thisItemInventoryItems) );
			
			InventoryItems = thisItemInventoryItems;
			
			SelectedItemBorder.SetActive(false);

			InventoryItemFunctions.UpdateItemInventoryItemParam(thisInventoryID);

			GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel(string.Empty,string.Empty,"Back",string.Empty);
			
			UpdateInventoryView();
		}
	}
}
