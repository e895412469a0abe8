/*
 * Shows the name, picture and description of the equip item stored under CurrentSelectedEquipItem,
 * plus its worn bonuses when it is clothing. UpdateDisplay reloads that item when nothing is
 * cached or the stored name differs, then SetupDisplay fills the GUI elements from the cached
 * item.
 */
using UnityEngine;
using System.Collections.Generic;

public class EquipItemDetailsPrefab : MonoBehaviour
{
	public GameObject NameText;
	public GameObject DescriptionText;
	public GameObject ItemTexture;
    public GameObject ClothingDetailsObject;
	public Texture2D transparentTexture;
	
    private Inventory_Item selectedItem;

    public void UpdateDisplay(string _panelType)
    {  
        // Only the name is compared, so a stored item with the same name but other changed fields
        // keeps the cached copy.
        if(selectedItem == null)
        {
        	selectedItem = GetEquipItemFromPlayerPrefsString();
        }
        else if(selectedItem.ItemName != GetEquipItemFromPlayerPrefsString().ItemName)
        {
       		selectedItem = GetEquipItemFromPlayerPrefsString();
        }
        
        SetupDisplay();
    }
    
    private void SetupDisplay()
    {
        ItemTexture.GetComponent<GUITexture>().texture = selectedItem.ItemTexture;
        NameText.GetComponent<GUIText>().text = selectedItem.ItemName;
        DescriptionText.GetComponent<GUIText>().text = selectedItem.ItemDescription;
        // Any clothing slot other than None shows the bonus panel. The four bonus labels are found
        // by object name, so they must be active in the scene.
        if(selectedItem.InventoryClothingItemSlot != Inventory_Item.InventoryClothingSlot.None)
        {
            ClothingDetailsObject.SetActive(true);
            GameObject.Find("ArmorBonus").GetComponent<GUIText>().text = "Armor bonus: " + selectedItem.ArmorBonusWorn.ToString() + "%";
            GameObject.Find("TemperatureBonus").GetComponent<GUIText>().text = "Temperature bonus: " + selectedItem.TempBonusWorn.ToString() + "%";
            GameObject.Find("StaminaBonus").GetComponent<GUIText>().text = "Stamina bonus: " + selectedItem.StaminaBonusWorn.ToString() + "%";
            GameObject.Find("RadiationBonus").GetComponent<GUIText>().text = "Radiation bonus: " + selectedItem.RadiationBonusWorn.ToString() + "%";
        }
        else
        {
            ClothingDetailsObject.SetActive(false);
        }
    }
    
    private Inventory_Item GetEquipItemFromPlayerPrefsString()
    {
        string itemString = GameMemory.GetString(CurrentGame.instance.CURRENT_GAME_ID, "CurrentSelectedEquipItem");
        List<Inventory_Item> parsedItems = InventoryItemFunctions.ParseInventoryItemsFromString(itemString);
        // The stored string must parse to at least one item; only the first one is used.
        return parsedItems[0];
    }
}
