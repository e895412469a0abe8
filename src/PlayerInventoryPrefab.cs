/*
 * Shows the player's inventory in up to 16 cells and handles selecting and moving items between
 * them. Start and ReloadInventory clear "CurrentSelectedItemDetails" before redrawing from
 * "PlayerInventory". A move takes two steps: StartMovingInventoryItem records the source cell and
 * shows the overlay, then MoveInventoryItem merges or swaps through InventoryItemFunctions and
 * saves.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayerInventoryPrefab : MonoBehaviour
{
	public GameObject[] itemHealthBars;
	
	private Transform myTransform;
	
	public List<Inventory_Item> InventoryItems = new List<Inventory_Item>();
	
	public GameObject SelectedItemBorder;
	
	private float progressBarFullSize = 0.0491675f;
	
	public GameObject MovingCellsParent;
	
	public int movingCellNum = -1;
	
	void Start()
	{
		myTransform = this.transform;
		
		GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "CurrentSelectedItemDetails", string.Empty);
		
		UpdateInventoryView();
	}
	
	public void ReloadInventory()
	{
		GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "CurrentSelectedItemDetails", string.Empty);

		UpdateInventoryView();
	}
	
	void UpdateInventoryView()
	{
		// Each redraw clears any pending move and reloads the list from storage. Health bars use
		// the same current-over-maximum scaling as the container panel.
		movingCellNum = -1;
		
		InventoryItems = InventoryItemFunctions.ParseInventoryItemsFromString( GameMemory.GetString(CurrentGame.instance.CURRENT_GAME_ID, "PlayerInventory") );
		
		for(int i=0;i<InventoryItems.Count && i<16;i++)
		{
			Inventory_Item item = InventoryItems[i];

			GUITexture cellImage = myTransform.Find("LeftSidePanel/Cell " + i + "/CellImage" + i).GetComponent<GUITexture>();
			GUIText cellText = myTransform.Find("LeftSidePanel/Cell " + i + "/CellText" + i).GetComponent<GUIText>();

			cellImage.texture = item.ItemTexture;
			
			if(item.ItemAmount>1)
				cellText.text = item.ItemAmount.ToString();
			else
				cellText.text = string.Empty;
			
			itemHealthBars[i].SetActive(item.ItemDegradable);
			
			if(item.ItemDegradable)
			{
				float itemHealthPercentLeft = (((float)item.CurrentHealth)/((float)item.ItemMaxHealth));
				
				Transform cellHealthBar = itemHealthBars[i].transform.FindChild("CellHealthBar").transform;
				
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
		if(movingCellNum!=-1)
		{
			movingCellNum = -1;
			MovingCellsParent.SetActive(false);
		}
		else
		{
			// Hides the object found by the SelectedBorder tag before this panel's border is
			// shown, so an earlier highlight does not stay visible.
			if(GameObject.FindWithTag("SelectedBorder")!=null)
			{
				GameObject.FindWithTag("SelectedBorder").SetActive(false);
			}
			
			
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
		List<Inventory_Item> _items = InventoryItemFunctions.AddOrSwapInventoryItemSlots(InventoryItemFunctions.GetInventoryItems(), movingCellNum, _toCellNum);
		
		GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "PlayerInventory", InventoryItemFunctions.ParseInventoryItemsToString( _items ) );
		
		movingCellNum = -1;
		
		MovingCellsParent.SetActive(false);
		
		// The quick-slot bar is refreshed and the held weapon is re-read because the selected
		// quick slot may now hold a different item.
		UIFunctions.RefreshConstantInventory();
		GameObject.Find("_Controllers").GetComponent<WeaponController>().WearWeapon(InventoryItemFunctions.GetSelectedConstantInventoryItem());
		
		UpdateInventoryView();
	}
}
