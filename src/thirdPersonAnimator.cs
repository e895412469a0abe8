using UnityEngine;

/// <summary>
/// Holds the player's Animator. CharacterControllerScript sets its "Speed", "Running" and
/// "Strafing" floats and its speed every frame.
/// </summary>
public class thirdPersonAnimator : MonoBehaviour {
	
	public static thirdPersonAnimator instance;
	public Animator animator;
	
	void Awake () {
		instance = this;
		
		if(animator == null){
			animator = GetComponent<Animator>();
		}
	}
	
	/// <summary>
	/// Called once those floats are set. The Animator's controller blends the move direction from
	/// them itself, so nothing more is worked out here.
	/// </summary>
	public void DetermineCurrentMoveDirection () {
	}
}
