using UnityEngine;

/// <summary>
/// One of the action buttons: main, secondary, jump or run. PcController presses them from the
/// mouse and keys; on a touch screen a tap on the button presses it. While an object is selected
/// the main and secondary buttons' first child ends in "_Interact": the main press then uses the
/// object and the secondary one takes or destroys it; otherwise they use the held item.
/// </summary>
public class ControlPanelActionButton : MonoBehaviour {

	public enum ActionButtonType { Main, Secondary, Jump, Run }
	public ActionButtonType ButtonType;

	// Set by an interact press and cleared by the release, so holding the main button uses an object
	// once. A new press counts even when the release went unseen behind a window the press opened.
	private bool isPressed;

	void Update () {
		if(Application.platform != RuntimePlatform.Android && Application.platform != RuntimePlatform.IPhonePlayer){
			return;
		}
		if(Input.GetMouseButtonDown(0) && GetComponentInChildren<GUITexture>().HitTest(Input.mousePosition)){
			Action();
		}
		else if(Input.GetMouseButtonUp(0)){
			ActionRelease();
		}
	}

	public void Action(){
		if(ButtonType == ActionButtonType.Main){
			if(transform.GetChild(0).name == "ActionButtonImage_Interact"){
				if(!isPressed || Input.GetMouseButtonDown(0)){
					Interact();
				}
				isPressed = true;
			}
			else{
				WeaponController.instance.UseWeapon(false);
			}
		}
		else if(ButtonType == ActionButtonType.Secondary){
			if(transform.GetChild(0).name == "SecondaryActionButtonImage_Interact"){
				GameObject.Find("PlayerHitCollider").GetComponent<PlayerHitColliderInteractionController>().TakeObject();
			}
			else{
				WeaponController.instance.UseWeapon(true);
			}
		}
		else{
			GameObject player = GameObject.FindWithTag("Player");
			if(player != null && player.GetComponent<CharController>() != null){
				if(ButtonType == ActionButtonType.Jump){
					player.GetComponent<CharController>().DoJump();
				}
				else{
					player.GetComponent<CharController>().ToggleRun();
				}
			}
		}
	}

	public void ActionRelease(){
		isPressed = false;
	}

	/// <summary>
	/// In a boat the interact button reads "Get out"; otherwise it uses the selected object.
	/// </summary>
	void Interact(){
		if(GameObject.Find("_PlayerManager").GetComponent<Player>().IsBoating){
			GameObject.Find("ACTIVE_BOAT").GetComponent<BoatControllerInteract>().TryGetOutBoat();
		}
		else{
			GameObject.Find("PlayerHitCollider").GetComponent<PlayerHitColliderInteractionController>().ActivateObject();
		}
	}
}
