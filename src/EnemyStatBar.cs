/*
 * Shows the enemy health bar in the top panel when an enemy is hit, and hides it five seconds
 * after the last hit. A lastHitEnemyTime of 0 means the bar is hidden.
 */
using UnityEngine;

public class EnemyStatBar : MonoBehaviour {

	private float lastHitEnemyTime = 0.0f;
	private TopPanelEnemyEffect topPanel;
	
	private void Awake () {
		topPanel = GetComponent<TopPanelEnemyEffect>();
	}
	
	private void FixedUpdate () {
		// after 5 seconds, lower the enemy bar
		if (lastHitEnemyTime != 0.0f && Time.time - lastHitEnemyTime > 5.0f){
			ShowStatBar(false);
			lastHitEnemyTime = 0.0f;
		}
	}

	public void HitEnemy(int maxHealth, int currHealth){
		// Only the first hit after hiding toggles visibility. Later hits just push back the hide
		// time.
		if (lastHitEnemyTime == 0.0f){
			ShowStatBar(true);
		}
		lastHitEnemyTime = Time.time;
		UIFunctions.UpdateEnemyProgressBars(maxHealth, currHealth);
	}

	
	private void ShowStatBar(bool toggle){
		if (toggle){
			topPanel.ToggleVisible(true);
		}
		else{
			topPanel.ToggleVisible(false);
		}

	}
}
