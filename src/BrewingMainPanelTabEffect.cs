/*
 * Loads the brewing tab named by this object when it is left-clicked, reading the tab index from
 * the second space-separated word of the object's name.
 */
using UnityEngine;

// Tab
public class BrewingMainPanelTabEffect : MonoBehaviour
{
	public Rect thisButtonRect;
	GUITexture thisGUITexture;
	
	void Awake()
	{
		thisGUITexture = GetComponent<GUITexture>();
		thisButtonRect = thisGUITexture.GetScreenRect();
	}
	
	void Start()
	{
		
	}
	
	void Update()
	{
		HandleInput();
	}
	
	void HandleInput()
	{
		if (Input.GetMouseButtonDown(0) && GetComponent<GUITexture>().HitTest(Input.mousePosition))
		{
			string[] nameArray = transform.name.Split(' ');
			
			// An object named "BrewTab 0" calls LoadTab(0); any other first word is ignored.
			if (nameArray[0] == "BrewTab")
			{
				GameObject.FindWithTag("BrewingPanel").GetComponent<BrewingMainPanelPrefab>().LoadTab(int.Parse(nameArray[1]));
			}
		}
	}
}
