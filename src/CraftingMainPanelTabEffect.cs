using UnityEngine;

/// <summary>
/// Tab button. Its object name "CraftTab N" selects tab N on the crafting panel.
/// </summary>
public class CraftingMainPanelTabEffect : MonoBehaviour {

	public Rect thisButtonRect;
	private GUITexture thisGUITexture;

	void Awake()
	{
		thisGUITexture = GetComponent<GUITexture>();
		// I didn't use "GetRect" which isn't in Unity 4 because it didn't calculate screen size
		thisButtonRect = thisGUITexture.GetScreenRect();
	}
	
	void Start()
	{

	}
	
	void Update()
	{
		// get input
		HandleInput();
	}

	void HandleInput()
	{
		if (Input.GetMouseButtonDown(0) && GetComponent<GUITexture>().HitTest(Input.mousePosition)){
			
			string[] _name = transform.name.Split(' ');
			// For example, "CraftTab 2" loads the "Building" tab. A non-numeric suffix makes
			// int.Parse throw.
			if (_name[0] == "CraftTab"){
				GameObject.FindWithTag("CraftingPanel").GetComponent<CraftingMainPanelPrefab>().LoadTab (int.Parse(_name[1]));
			}
		}
	}
}
