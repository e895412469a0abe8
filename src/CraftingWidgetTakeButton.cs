/*
 * Forwards a button press to TryTake on the GameCrafting object's crafting widget.
 */
using UnityEngine;

public class CraftingWidgetTakeButton : MonoBehaviour
{
	private Transform myTransform;
	
	void Start ()
	{
		myTransform = transform;
	}
	
	void ButtonAction()
	{
		GameObject.Find("GameCrafting").GetComponent<GameCraftingWidget>().TryTake();
	}
	
	
}
