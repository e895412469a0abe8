/*
 * Tracks a mob's health, reports each hit to the enemy stat bar when one exists, and tells
 * MobBrain about hits and death.
 */
using UnityEngine;

public class MobHealth : MonoBehaviour
{
	private MobBrain myBrain;
	public int mobHealth;
	public int mobMaxHealth;
	
	private EnemyStatBar enemyStatBar;

	void Start ()
	{
		myBrain = GetComponent<MobBrain> ();
		// The health set in the inspector becomes the maximum, and the bar shows the current value
		// against it.
		mobMaxHealth = mobHealth;
		if (GameObject.Find ("EnemyStatUI") != null) {
			enemyStatBar = GameObject.Find ("EnemyStatUI").GetComponent<EnemyStatBar> ();
		}
	}

	public void GetHit(int _dmg){
		mobHealth -= _dmg;
		
		if (enemyStatBar != null) {
			enemyStatBar.HitEnemy(mobMaxHealth,mobHealth);
		}
		
		GetComponent<MobBrain>().GetHit();
		
		// Health is clamped at zero before death, so the second bar update never shows a negative
		// value.
		if(mobHealth < 1){
			mobHealth = 0;
			myBrain.MobDie();
		}
		
		if (enemyStatBar != null) {
			enemyStatBar.HitEnemy(mobMaxHealth,mobHealth);
		}
	}
	
}
