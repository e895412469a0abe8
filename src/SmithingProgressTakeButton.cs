/*
 * Take button of the smithing progress view. A left click on it calls TakeSmithedItemsToInventory
 * on the panel tagged SmithingProgressPanel, unless an overlapping window is open. The click also
 * shows the hover texture for 0.75 seconds.
 */
using UnityEngine;

public class SmithingProgressTakeButton : MonoBehaviour
{
    public Rect thisButtonRect;
    private GUITexture thisGUITexture;

    public float xSize;
    public float ySize;
    public float xHoverSize;
    public float yHoverSize;

    public Texture2D texture;
    public Texture2D hoverTexture;
    
    private float hoverTimeLength = 0.75f;
    private float hoverTimeLast;
    private float dragItemSpeed = 0.75f;
    private bool currentlyDragging = false;
    
    void Awake()
    {
        this.thisGUITexture = this.GetComponent<GUITexture>();
        this.thisButtonRect = this.thisGUITexture.GetScreenRect();
    }

    void Start()
    {
        this.thisGUITexture.texture = this.texture;
    }
    
    void Update()
    {
        this.HandleInput();
        this.HandleHovering();
    }

    private void HandleInput()
    {
        if (Input.GetMouseButtonDown(0) && GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            // A non-empty OverlapWindowString means another window is on top, so the click is
            // ignored unless this object is tagged ConfirmDropButton.
            if (GameObject.Find("_Manager").GetComponent<MainMenuManager>().OverlapWindowString != string.Empty && this.transform.tag != "ConfirmDropButton") { return; }

            this.StartHover();   
            
            //action
            GameObject.FindWithTag("SmithingProgressPanel").GetComponent<SmithingProgressPrefab>().TakeSmithedItemsToInventory();
        }
    }

    private void StartHover()
    {
        if (this.thisGUITexture != null)
        {
            this.thisGUITexture.texture = this.hoverTexture;
        }

        // Sets the time at which the hover look ends; HandleHovering compares it with Time.time on
        // every frame.
        this.hoverTimeLast = Time.time + this.hoverTimeLength;
    }

    private void StopHover()
    {
        if (this.thisGUITexture != null)
        {
            this.thisGUITexture.texture = this.texture;
        }
    }

    private void HandleHovering()
    {
        // hoverTimeLast starts at 0, so while idle this runs on every frame and keeps the normal
        // texture.
        if (this.hoverTimeLast < Time.time)
        {
            this.StopHover();
        }
    }

    
}
