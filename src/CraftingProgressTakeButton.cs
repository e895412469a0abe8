/*
 * Turns a GUITexture into the take button of the crafting progress panel. A left click inside it
 * shows the hover texture and calls TakeCraftedItemsToInventory on the object tagged
 * "CraftingProgressPanel". The hover texture reverts after hoverTimeLength seconds.
 */
using UnityEngine;

public class CraftingProgressTakeButton : MonoBehaviour {
	
	public Rect thisButtonRect;
	
	private GUITexture thisGUITexture;
	
	public float xSize;
	public float ySize;
	
	public float xHoverSize;
	public float yHoverSize;
	
	public Texture2D texture;
	public Texture2D hoverTexture;
	
	private float hoverTimeLast;
	float hoverTimeLength = 0.75f;
	
	float dragItemSpeed = 0.75f;
	
	private bool currentlyDragging;
	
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
		if(Input.GetMouseButtonDown(0))
		{
			if(GetComponent<GUITexture>().HitTest(Input.mousePosition))
			{
				// A non-empty OverlapWindowString blocks the click unless this object is tagged
				// "ConfirmDropButton".
				if(GameObject.Find("_Manager").GetComponent<MainMenuManager>().OverlapWindowString!=string.Empty && transform.tag != "ConfirmDropButton")
				{
					return;
				}
				
				StartHover();
				GameObject.FindWithTag("CraftingProgressPanel").GetComponent<CraftingProgressPrefab>().TakeCraftedItemsToInventory();
			}
		}
	}
	
	void StartHover()
	{
		if(thisGUITexture != null)
		{
			thisGUITexture.texture = hoverTexture;
		}
		
		// A click at Time.time 10 keeps the hover texture until 10.75.
		hoverTimeLast = Time.time + hoverTimeLength;
	}
	
	void StopHover()
	{
		if(thisGUITexture != null)
		{
			thisGUITexture.texture = texture;
		}
	}
	
	void HandleHovering()
	{
		if(hoverTimeLast < Time.time)
		{
			StopHover();
		}
	}
}
