/*
 * Polls every frame for a left click inside its GUITexture. Unless the menu manager reports an
 * overlapping window, a click shows the hover texture for 0.75 seconds and calls StartSmith on the
 * tagged details panel. On success that call closes the window and starts the smithing panel's
 * progress. The hover reset then runs in the same per-frame loop as the click check.
 */
using UnityEngine;

/// <summary>
/// Start button. It asks the details panel to begin the smithing job.
/// </summary>
public class SmithingItemDetailsSmithButton : MonoBehaviour
{
    public Rect thisButtonRect;
    private GUITexture thisGUITexture;
    public float xSize = 0;
    public float ySize = 0;
    public float xHoverSize = 0;
    public float yHoverSize = 0;
    public Texture2D texture;
    public Texture2D hoverTexture;
    private float hoverTimeLast = 0;
    private float hoverTimeLength = 0.75f;
    private float dragItemSpeed = 0.75f;
    private bool currentlyDragging = false;

    private void Awake()
    {
        thisGUITexture = GetComponent<GUITexture>();
        thisButtonRect = thisGUITexture.GetScreenRect();
    }

    private void Start()
    {
        thisGUITexture.texture = texture;
    }

    private void Update()
    {
        HandleInput();
        HandleHovering();
    }

    private void HandleInput()
    {
        if (Input.GetMouseButtonDown(0) && GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {
            // Clicks are ignored while an overlapping window is open, except on a button tagged
            // ConfirmDropButton.
            if (GameObject.Find("_Manager").GetComponent<MainMenuManager>().OverlapWindowString != string.Empty && transform.tag != "ConfirmDropButton")
            {
                return;
            }

            StartHover();

            // StartSmith returns without any change when materials are missing, so a click then
            // only shows the hover texture.
            GameObject.FindWithTag("SmithingItemDetailsPanel").GetComponent<SmithingItemDetailsPrefab>().StartSmith();
        }
    }

    private void StartHover()
    {
        if (thisGUITexture != null)
        {
            thisGUITexture.texture = hoverTexture;
        }

        hoverTimeLast = Time.time + hoverTimeLength;
    }

    private void StopHover()
    {
        if (thisGUITexture != null)
        {
            thisGUITexture.texture = texture;
        }
    }

    /// <summary>
    /// Runs every frame; after the hover time has passed it keeps restoring the normal texture.
    /// </summary>
    private void HandleHovering()
    {
        if (hoverTimeLast < Time.time)
        {
            StopHover();
        }
    }
}
