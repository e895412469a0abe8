/*
 * Shows the smithable items for the Iron and Steel tabs in a grid of 12 slots that scrolls 4 items
 * at a time. LoadTab highlights the chosen tab, resets scrolling, fetches the tab's list from
 * SmithingRecipes and sets refreshingItems. ScrollItems moves the start index and sets the same
 * flag. Update redraws the grid only while the flag is set, then clears it. The redraw fills the
 * visible list that GetThisInventoryItemString later reads when a cell is clicked.
 */
using UnityEngine;
using System.Collections.Generic;

public class SmithingMainPanelPrefab : MonoBehaviour
{
    //tabs
    public GameObject TabTypeText;
    public GameObject UpScrollArrow;
    public GameObject DownScrollArrow;

    public Texture2D InactiveTabTexture;
    public Texture2D ActiveTabTexture;
    public GameObject[] TabsObjects;
    public GameObject[] SmithableItems;

    /// <summary>
    /// Indexed by currentTab and translated into the heading text, which is shown only while the
    /// grid is scrolled to the top.
    /// </summary>
    private string[] tabNames = new string[2] { "Iron", "Steel" };

    private List<Inventory_Item> currentTabSmithableItems;
    private List<Inventory_Item> currentVisibleTabSmithableItems;
    /// <summary>
    /// Index into currentTabSmithableItems of the item drawn in slot 0.
    /// </summary>
    private int startFromItemNumber;
    private bool refreshingItems = false;
    
    private int currentTab;

    void Start()
    {
        // The stored tab value is only normalised here; the panel always opens on tab 0.
        if (GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID, "CurrentSelectedSmithingTab") < 1)
        {
            GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "CurrentSelectedSmithingTab", 0);
        }

        //start tab 1
        this.LoadTab(0);
    }

    public void LoadTab(int _currentTab)
    {
        this.currentTab = _currentTab;
        this.startFromItemNumber = 0;

        //deselect tabs
        foreach(GameObject tab in this.TabsObjects)
        {
            tab.GetComponent<GUITexture>().texture = this.InactiveTabTexture;
        }

        //select correct tab
        this.TabsObjects[_currentTab].GetComponent<GUITexture>().texture = this.ActiveTabTexture;
        
        this.CalculatePossibleRecipesFromInventory(_currentTab);
    }

    private void CalculatePossibleRecipesFromInventory(int _currentTab)
    {
        // Tab numbers other than 0 and 1 leave the previous list in place, but a redraw is still
        // flagged.
        if (_currentTab == 0)
        {
            this.currentTabSmithableItems = SmithingRecipes.GetSmithableItems("iron");
        }
        else if (_currentTab == 1)
        {
            this.currentTabSmithableItems = SmithingRecipes.GetSmithableItems("steel");
        }

        this.refreshingItems = true;
    }

    void Update()
    {
        //this is for when the craft menu changes, stops a repetitive gui function from updating those items all the time only when it needs to
        if (this.refreshingItems)
        {
            int incrementNum = 0;
            this.currentVisibleTabSmithableItems  = new List<Inventory_Item>();
            
            //first unhide all 12 possible visible items arrows
            for (int i = 0; i < 12; i++)
            {
                if (i < this.SmithableItems.Length)
                {
                    this.SmithableItems[i].SetActive(true);
                }
            }
            
            //make all visible that are currently holding items
            for (int i = this.startFromItemNumber; i < this.currentTabSmithableItems.Count && i < this.startFromItemNumber + 12; i++)
            {
                //add to visible list
                this.currentVisibleTabSmithableItems.Add(this.currentTabSmithableItems[i]);

                //texture
                GameObject.Find("SmithItemImage " + incrementNum.ToString()).GetComponent<GUITexture>().texture = this.currentTabSmithableItems[i].ItemTexture;

                //hide button if item amount is 0
                if(this.currentTabSmithableItems[i].ItemAmount == 0)
                {
                    GameObject.Find("SmithItem " + incrementNum.ToString()).GetComponent<SmithingMainPanelItemDetailsButton>().SetActive(false);
                }

                incrementNum++;
            }

            //hide arrows that are empty
            if (incrementNum < 12)
            {
                // Continuing the 9-item example, slots 9, 10 and 11 are hidden.
                for (int i = incrementNum; i < 12; i++)
                {
                    this.SmithableItems[i].SetActive(false);
                }
            }
            
            //show/hide up scroll arrow
            if(this.startFromItemNumber == 0)
            {
                this.UpScrollArrow.SetActive(false);
                this.TabTypeText.SetActive(true);
				this.TabTypeText.GetComponent<GUIText>().text = Languages.instance.Translate(this.tabNames[this.currentTab]);
            } else
            {
                this.UpScrollArrow.SetActive(true);
                this.TabTypeText.SetActive(false);
            }

            //down
            if(this.startFromItemNumber + 12 < this.currentTabSmithableItems.Count)
            {
                this.DownScrollArrow.SetActive(true);
            } else
            {
                this.DownScrollArrow.SetActive(false);
            }

            //stop fetching new items
            this.refreshingItems = false;
        }
    }

    public void ScrollItems(string _dir)
    {
        //try to move item start up
        if(_dir == "Up")
        {
            // Scrolls back by one row of 4, clamped at 0, so a start of 4 becomes 0 and a start of
            // 0 stays 0.
            this.startFromItemNumber -= 4;
            
            if(this.startFromItemNumber < 0)
            {
                this.startFromItemNumber = 0;
            }
        } else if(_dir == "Down")
        {
            // With 9 items, pressing Down moves the start from 0 to 4, and the page shows items
            // 4–8. The clamp to Count means scrolling further can at most give an empty page.
            this.startFromItemNumber += 4;

            //if only one page exists
            if(this.startFromItemNumber > this.currentTabSmithableItems.Count)
            {                
                this.startFromItemNumber = this.currentTabSmithableItems.Count;
            }
        }
        
        //set refreshing
        this.refreshingItems = true;
    }

    public string GetThisInventoryItemString(int _buttonNumber)
    {
        // Reads from the visible page built in Update, so the index is a slot number; an index
        // beyond the items drawn throws ArgumentOutOfRangeException.
        Inventory_Item newItemHold = this.currentVisibleTabSmithableItems[_buttonNumber];

        // Joins three fields with ';', so ID 5, amount 2 and health 100 give "5;2;100".
        return newItemHold.ItemID.ToString() + ';'
            + newItemHold.ItemAmount.ToString() + ';'
            + newItemHold.CurrentHealth.ToString();
    }
}
