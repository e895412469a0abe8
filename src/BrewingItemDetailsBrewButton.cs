/*
 * Shows a GUITexture button that starts a brew when left-clicked. On a click inside its screen
 * rect it swaps to the hover texture for a short time and calls StartBrew on the panel tagged
 * BrewingItemDetailsPanel. Update runs the input check before the hover timeout, so a click sets a
 * deadline that HandleHovering later passes to bring back the normal texture.
 */
using UnityEngine;

public class BrewingItemDetailsBrewButton : MonoBehaviour {
	public Rect thisButtonRect;
	//made in aawake
	private GUITexture thisGUITexture;
	
	public float xSize;
	public float ySize;
	
	public float xHoverSize;
	public float yHoverSize;	
	
	public Texture2D texture;
	public Texture2D hoverTexture;
	
	private float hoverTimeLast = 0.0f;
	/// <summary>
	/// Hover lasts this many seconds after a click.
	/// </summary>
	private float hoverTimeLength = 0.75f;
	
	private bool currentlyDragging = false;
	private float dragItemSpeed = 0.75f;

	private void Awake () {
		thisGUITexture = GetComponent<GUITexture>();
		thisButtonRect = thisGUITexture.GetScreenRect();
	}

	private void Start () {
		thisGUITexture.texture = texture;
	}

	private void Update () {
		HandleInput();
		HandleHovering();
	} //end update
	
	private void HandleInput(){
		if (Input.GetMouseButtonDown(0)){
			//check hit test here	
			if (GetComponent<GUITexture>().HitTest(Input.mousePosition)){
				// While the manager reports an overlapping window, clicks here do nothing unless
				// this object is tagged ConfirmDropButton.
				if (GameObject.Find("_Manager").GetComponent<MainMenuManager>().OverlapWindowString != string.Empty && transform.tag != "ConfirmDropButton"){
					return;
				}
				
				StartHover();
				GameObject.FindWithTag("BrewingItemDetailsPanel").GetComponent<BrewingItemDetailsPrefab>().StartBrew();

			}
		}
	}

	private void StartHover(){
		if (thisGUITexture != null){
			thisGUITexture.texture = hoverTexture;
		}
		// A click at Time.time 10.0 keeps the hover texture until time passes 10.75.
		hoverTimeLast = Time.time + hoverTimeLength;
	}
	
	private void StopHover () {
		if (thisGUITexture != null){
			thisGUITexture.texture = texture;
		}
	}
	
	private void HandleHovering () {
		if (hoverTimeLast < Time.time){
			StopHover();
		}
	} //end handle hovering
} //end class
