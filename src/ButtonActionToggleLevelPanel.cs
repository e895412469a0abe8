using UnityEngine;

/// <summary>
/// Shows and hides the skill levels panel "PlayerLevelUI" (the button or the G key).
/// </summary>
public class ButtonActionToggleLevelPanel : MonoBehaviour {
	
	private GameObject levelPanel;
	
	void ButtonAction(){
		// Found on the first press, while it is shown; a hidden panel cannot be found by name.
		if(levelPanel == null){
			levelPanel = GameObject.Find("PlayerLevelUI");
		}
		
		levelPanel.SetActive(!levelPanel.activeSelf);
		
		// The bars are not updated while the panel is hidden, so they are redrawn when it returns.
		if(levelPanel.activeSelf){
			UIFunctions.UpdatePlayerLevelProgressBars();
		}
	}
}
