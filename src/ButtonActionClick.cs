using UnityEngine;

/// <summary>
/// Turns a left click on this object's GUITexture into "ButtonAction" for the handlers on the
/// object. While an overlap window is open, only the buttons inside it react.
/// </summary>
public class ButtonActionClick : MonoBehaviour {
	
	private GUITexture thisGUITexture;
	
	void Start () {
		thisGUITexture = GetComponent<GUITexture>();
	}
	
	void Update () {
		if( Input.GetMouseButtonDown(0) && thisGUITexture.HitTest(Input.mousePosition)){
			MainMenuManager manager = GameObject.Find("_Manager").GetComponent<MainMenuManager>();
			// Windows are instantiated without a parent, so a button belongs to the overlap window
			// when its root is that window.
			if(manager.OverlapWindowString != string.Empty && transform.root.gameObject != manager.OverlapWindowObject){
				return;
			}
			
			BroadcastMessage("ButtonAction", SendMessageOptions.DontRequireReceiver);
		}
	}
}
