/*
 * Switches smithing tabs on click. When this object is named "SmithTab N", a left click whose
 * position is inside the GUITexture loads tab N on the panel tagged SmithingPanel.
 */
using UnityEngine;

public class SmithingMainPanelTabEffect : MonoBehaviour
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
    
    
    private void HandleInput()
    {
        if (Input.GetMouseButtonDown(0) && GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {           
            // The number after the space must parse as an int, and it is passed straight to
            // LoadTab as the tab index.
            string [] splitStr = this.transform.name.Split(' ');

            //set the new smithing tab
            if(splitStr[0] == "SmithTab")
            {                
                GameObject.FindWithTag("SmithingPanel").GetComponent<SmithingMainPanelPrefab>().LoadTab(int.Parse(splitStr[1]));
            }
        }
    }
   
}
