/*
 * Turns desktop keyboard and mouse input into the same actions that on-screen control buttons
 * perform, so that PC builds can be played without touch controls. Each frame, Update first finds
 * and stores the player's CharController. In scenes 0 and 1 it only handles Escape. In later
 * scenes on PC it sends jump, run, mouse, crafting, panel and hotbar keys to the action buttons
 * and the menu manager found in the scene.
 */
using UnityEngine;

public class PcController : MonoBehaviour {


	private bool isPC;
	private float lastJumpTime;
	public GameObject FirstAction;
	public GameObject SecondaryAction;
	public GameObject JumpAction;
	public GameObject RunAction;
	private CharController playerCharController;
	
	void Start () {
	
		// Any platform other than Android or iPhone counts as PC, so editor and console builds get
		// keyboard handling too.
		if(Application.platform != RuntimePlatform.Android && Application.platform != RuntimePlatform.IPhonePlayer)
		{
			isPC = true;
		}
		else
			isPC = false;
		
		if(Application.loadedLevel < 2)
			return;
		
		
	}
	
	void Update () {

		// The lookup repeats every frame until an object tagged Player exists in a level above 1,
		// then stays cached.
		if(playerCharController == null && Application.loadedLevel > 1 && GameObject.FindWithTag("Player")!= null)
		{
			playerCharController = GameObject.FindWithTag("Player").GetComponent<CharController>();
		}
	
		if(isPC && Application.loadedLevel < 2 && Input.GetKeyDown(KeyCode.Escape))
		{
			GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel("","","Back","");
		}
		
		if(Application.loadedLevel < 2)
			return;
	
		if(!isPC)
			return;
		
		if(playerCharController != null && !playerCharController.IsSwimming)
		{
			// Jump uses GetButton, so holding it fires the jump action every frame, while Run
			// fires only on the press frame.
			if(!GameController.instance.pausedInput && Input.GetButton("Jump"))
			{
				JumpAction.GetComponent<ControlPanelActionButton>().Action();
			}
			else if(!GameController.instance.pausedInput && Input.GetButtonDown("Run"))
			{
				RunAction.GetComponent<ControlPanelActionButton>().Action();
			}
		}
		
		// The branches in this chain are exclusive. At most one of inventory, left hold, right
		// release, left release, F or G is handled per frame, in that order.
		if(Input.GetButtonDown("Inventory"))
		{
			MainMenuManager menuManager = GameObject.Find("_Manager").GetComponent<MainMenuManager>();
			// The Inventory and Crafting panel pair works as a toggle: if that pair is already
			// shown, the key closes it with Back, otherwise it opens it.
			if(menuManager.LeftPanelString == "Inventory" && menuManager.RightPanelString == "Crafting")
			{
				GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel("","","Back","");
			}
			else
			{
				GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel("Inventory","Crafting","","");
			}
		}
		else
		if(!GameController.instance.pausedInput && Input.GetMouseButton(0))
		{
			FirstAction.GetComponent<ControlPanelActionButton>().Action();
		}
		else
		if(!GameController.instance.pausedInput && Input.GetMouseButtonUp(1))
		{
			SecondaryAction.GetComponent<ControlPanelActionButton>().Action();
		}
		else
		if(!GameController.instance.pausedInput && Input.GetMouseButtonUp(0))
		{
			FirstAction.GetComponent<ControlPanelActionButton>().ActionRelease();
		}
		else
		if(Input.GetKey(KeyCode.F))
		{
			// F is checked with GetKey, so TryTake repeats while the key is held, but only while
			// no menu window is open.
			if(!GameObject.Find("_Manager").GetComponent<MainMenuManager>().anyWindowOpen)
			{
				GameObject.Find("GameCrafting").GetComponent<GameCraftingWidget>().TryTake();
			}
		}	
		else
		if(Input.GetKeyDown(KeyCode.G))
		{
			GameObject.Find("ButtonMinimizeLevels").GetComponent<ButtonActionToggleLevelPanel>().BroadcastMessage("ButtonAction",SendMessageOptions.DontRequireReceiver);
		}
		
		#region Inventory Selection
		
		// Zero leaves the hotbar selection unchanged; keys 1 to 8 pick cells below.
		if(Input.GetKeyDown(KeyCode.Keypad0) || Input.GetKeyDown(KeyCode.Alpha0))
			return;
		
		if(Input.GetKeyDown(KeyCode.Alpha1) || Input.GetKeyDown(KeyCode.Keypad1))
			SetNewConstantInventoryCell(1);
		else
		if(Input.GetKeyDown(KeyCode.Alpha2) || Input.GetKeyDown(KeyCode.Keypad2))
			SetNewConstantInventoryCell(2);
		else
		if(Input.GetKeyDown(KeyCode.Alpha3) || Input.GetKeyDown(KeyCode.Keypad3))
			SetNewConstantInventoryCell(3);
		else
		if(Input.GetKeyDown(KeyCode.Alpha4) || Input.GetKeyDown(KeyCode.Keypad4))
			SetNewConstantInventoryCell(4);
		else
		if(Input.GetKeyDown(KeyCode.Alpha5) || Input.GetKeyDown(KeyCode.Keypad5))
			SetNewConstantInventoryCell(5);
		else
		if(Input.GetKeyDown(KeyCode.Alpha6) || Input.GetKeyDown(KeyCode.Keypad6))
			SetNewConstantInventoryCell(6);
		else
		if(Input.GetKeyDown(KeyCode.Alpha7) || Input.GetKeyDown(KeyCode.Keypad7))
			SetNewConstantInventoryCell(7);
		else
		if(Input.GetKeyDown(KeyCode.Alpha8) || Input.GetKeyDown(KeyCode.Keypad8))
			SetNewConstantInventoryCell(8);
		#endregion
	}
	
	void SetNewConstantInventoryCell(int _cellNum)
	{
		// Converts the 1-based key number to a 0-based cell index, so key 3 selects cell 2.
		// Nothing happens if no ConstantInventory object is present.
		--_cellNum;
		
		if(GameObject.Find("ConstantInventory") != null)
			GameObject.Find("ConstantInventory").GetComponent<ConstantInventoryPrefab>().SetNewCellActive(_cellNum);
	}
}
