/*
 * Acts as the Take button on the brewing progress panel: a left click shows the hover texture
 * briefly and asks the tagged progress panel to move the brewed items into the inventory. The
 * hover texture reverts once its timer runs out, which is checked every frame.
 */
using UnityEngine;

public class BrewingProgressTakeButton : MonoBehaviour
{
	public Rect thisButtonRect;
	GUITexture thisGUITexture;
	public float xSize;
	public float ySize;
	public float xHoverSize;
	public float yHoverSize;
	public Texture2D texture;
	public Texture2D hoverTexture;
	
	/// <summary>
	/// Seconds the hover texture stays after a click; StartHover adds this to Time.time.
	/// </summary>
	float hoverTimeLength = 0.75f;
	float hoverTimeLast;
	
	float dragItemSpeed = 0.75f;
	bool currentlyDragging = false;

	
	void Awake()
	{
		thisGUITexture = GetComponent<GUITexture>();
		thisButtonRect = thisGUITexture.GetScreenRect();
	}
	
	void Start()
	{
		thisGUITexture.texture = texture;
	}
	
	void Update()
	{
		HandleInput();
		HandleHovering();
	}
	
	void HandleInput()
	{
		if (Input.GetMouseButtonDown(0) && GetComponent<GUITexture>().HitTest(Input.mousePosition))
		{
			// Ignore clicks while an overlapping window is open, unless this is the confirm drop button
			if (GameObject.Find("_Manager").GetComponent<MainMenuManager>().OverlapWindowString != string.Empty && transform.tag != "ConfirmDropButton") {				
				return;	
			}

			StartHover();
			
			// Take the brewed items
			GameObject.FindWithTag("BrewingProgressPanel").GetComponent<BrewingProgressPrefab>().TakeBrewedItemsToInventory();			
		}
	}
	
	void StartHover()
	{
		
		if (thisGUITexture != null)
		{
			thisGUITexture.texture = hoverTexture;
		}
		
		// A click at Time.time 10 keeps the hover texture until HandleHovering sees the time pass
		// 10.75.
		hoverTimeLast = Time.time + hoverTimeLength;
	}
	
	void StopHover()
	{
		if (thisGUITexture != null) {
			thisGUITexture.texture = texture;
		}
	}
	
	void HandleHovering()
	{
		// revert back to normal
		if (hoverTimeLast < Time.time)
		{
			StopHover();
		}
	}
}
