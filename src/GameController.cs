using UnityEngine;

public class GameController : MonoBehaviour {
	
	public static GameController instance;
	
	//determines if the user gas control of the game
	public bool pausedInput;
	
	public Texture2D pausedBg;
	
	public bool PlayerDead;
	public GameObject AndroidController;			// Android joystick and buttons controller
	//to be used to determine if we load multiple chars (1 for each player)
	public GameObject PlayerPrefab;

	// Use this for initialization
	void Awake(){
		// Set in Awake so other scripts can read it; OrbitCamera reads pausedInput in every
		// LateUpdate.
		instance = this;
		pausedInput = false;
		
		// Phones get the touch controller and top panel. Desktop hides both, plus the menu button.
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer){
			if(GameObject.Find("ControlPanel")!=null){
			GameObject.Find("ControlPanel").GetComponent<TopPanelEffect>().ToggleVisible(true);
			}
			AndroidController.SetActive(true);
		}else{
			AndroidController.SetActive(false);
			if(GameObject.Find ("ControlPanel")!=null){
			GameObject.Find ("ControlPanel").GetComponent<TopPanelEffect>().ToggleVisible(false);
			}
		
			if(GameObject.Find ("MenuButton")!=null){
				GameObject.Find ("MenuButton").SetActive(false);
			}
		}
		
		SpawnPlayer();
	}
	
	//determines if user has control over the game
	public void TogglePausedInput(bool pausedinput){
		pausedInput = pausedinput;
	}
	
	
	void Update(){
		 // Unity reports the Android back button as Escape, so both open the "Back" window.
		 if (Input.GetKeyDown ("escape")){
			 GameObject.Find ("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel(string.Empty, string.Empty, "Back", string.Empty);
		 }
		
	}
	//Spawns player
	private void SpawnPlayer(){
			//single player
			if(GameObject.Find ("_Manager").GetComponent<MainMenuManager>().IS_MULTIPLAYER_GAME==false){
				if(GameObject.Find ("_Multiplayer")!=null){
					Destroy (GameObject.Find ("_Multiplayer").gameObject);
				}
			}
	}
}
