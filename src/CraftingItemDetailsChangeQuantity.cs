using UnityEngine;

// swaps to its "hover texture" when clicked, and back to its normal texture after a short time

public class CraftingItemDetailsChangeQuantity : MonoBehaviour {

	/// <summary>
	/// Quantity "+" or "-" button. Its object name is passed on as the command, so it must be
	/// exactly "AddQuantity" or "RemoveQuantity".
	/// </summary>
	public Rect thisButtonRect;
	private GUITexture thisGUITexture;
	public float xSize;
	public float ySize;
	public float xHoverSize;
	public float yHoverSize;
	public Texture2D texture;
	public Texture2D hoverTexture;
	
	private float hoverTimeLength = 0.75f;		// click animation will play for this amount of time after detecting click
	private float hoverTimeLast;				// animation timestamp
	
	private bool currentlyDragging = false;		// start with that is not dragging

	private float dragItemSpeed = 0.75f;		// lerp speed for starting drag (between mouse and click location)
	
	void Awake()
	{
		thisGUITexture = GetComponent<GUITexture>();
		// I didn't use "GetRect" which isn't in Unity 4 because it didn't calculate screen size
		thisButtonRect = thisGUITexture.GetScreenRect();
	}
	
	void Start()
	{
		// set the normal texture
		thisGUITexture.texture = texture;
	}	
	
	void Update()
	{
		// get input
		HandleInput();
		
		HandleHovering();
	}
	
	void HandleInput()
	{
		// detect touch of button
		if (Input.GetMouseButtonDown(0) && GetComponent<GUITexture>().HitTest(Input.mousePosition)){

			// can't do anything while another window overlaps (unless this is the confirm drop button)
			if (GameObject.Find("_Manager").GetComponent<MainMenuManager>().OverlapWindowString != string.Empty && transform.tag != "ConfirmDropButton"){
				return;
			}
			
			// animate button
			StartHover();
			
			// The panel decides what the name means; any other name is ignored there.
			GameObject.FindWithTag("CraftingItemDetailsPanel").GetComponent<CraftingItemDetailsPrefab>().ChangeQuantityToCraft(transform.name);
		}
	}
	
	void StartHover()
	{
		// show the hover texture
		if (thisGUITexture != null){
			thisGUITexture.texture = hoverTexture;
		}
		
		// stop the hover after an amount of seconds
		hoverTimeLast = Time.time + hoverTimeLength;
	}
	
	void StopHover()
	{
		// show the normal texture again
		if (thisGUITexture != null){
			thisGUITexture.texture = texture;
		}
	}
	
	void HandleHovering()
	{
		if(hoverTimeLast < Time.time){
			StopHover();
		}
	}
}
