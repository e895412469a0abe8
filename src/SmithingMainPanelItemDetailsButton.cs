/*
 * Handles clicks on one cell of the smithing item grid. A click on an object named "SmithItem N"
 * stores N and that item's "ID;amount;health" string in GameMemory. It then opens the smithing
 * item-details window and refreshes its display. Awake caches the screen rect of the GUITexture.
 */
using UnityEngine;

public class SmithingMainPanelItemDetailsButton : MonoBehaviour
{
    public Rect thisButtonRect;
    private GUITexture thisGUITexture;

    void Awake()
    {
        this.thisGUITexture = this.GetComponent<GUITexture>();
        this.thisButtonRect = this.thisGUITexture.GetScreenRect();
    }

    void Start ()
    {
    }
    
    void Update ()
    {
        this.HandleInput();
    }

    public void SetActive(bool active)
    {
    }

    private void HandleInput()
    {
        if (Input.GetMouseButtonDown(0) && GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            // The name is split on spaces, so "SmithItem 3" gives index 3; the number part must
            // parse as an int or int.Parse throws.
            string [] splitStr = this.transform.name.Split(' ');
            
            //set stuff for next window
            if(splitStr[0] == "SmithItem")
            {
                GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "CurrentSelectedSmithItemDetailsCellNum", int.Parse(splitStr[1]));
                // N indexes the panel's list of visible items, so it is a slot on the current page
                // and not a position in the whole recipe list.
                GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "CurrentSelectedSmithableItem", GameObject.FindWithTag("SmithingPanel").GetComponent<SmithingMainPanelPrefab>().GetThisInventoryItemString(int.Parse(splitStr[1])));
                // The cell number and item string are stored before the window is opened and
                // UpdateDisplay is called, so both values are already there when the details panel
                // reads them.
                GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel("ItemDetails Smith", "Smithing",string.Empty,string.Empty);
                GameObject.FindWithTag("SmithingItemDetailsPanel").GetComponent<SmithingItemDetailsPrefab>().UpdateDisplay("ItemDetailsSmith");
            }            
        }
    }    
}
