using UnityEngine;

//This class plays custom animations for a mob. It keeps track of animation names
// for each state the mob may be in:
//Idle = IdleAnimations (one picked at random)
//Roaming = WalkingAnimation
//Chasing, Fleeing = RunningAnimation
//Attacking = AttackingAnimations (one picked at random)
//Death = DeathAnimation
public class MobAnimator : MonoBehaviour {
	public string[] IdleAnimations;
	public string WalkingAnimation;
	public string RunningAnimation;
	public string[] AttackingAnimations;
	public string DeathAnimation;

	private Animation myAnimation;
	private string currentAnimation;
	private void Awake () {
		myAnimation = GetComponent<Animation>();
	}

	/// <summary>
	/// Idle and Attacking each pick from their arrays, and an empty array throws. States not listed
	/// replay the previous animation.
	/// </summary>
	public void DoAnimation( MobBrain.MobStates mobState ){
		if( mobState == MobBrain.MobStates.Idle ){
			currentAnimation = IdleAnimations[ Random.Range(0,IdleAnimations.Length) ]; 
		}
		else if( mobState == MobBrain.MobStates.Roaming ){
			currentAnimation = WalkingAnimation;
		}
		else if( mobState == MobBrain.MobStates.Chasing || 
		         mobState == MobBrain.MobStates.Fleeing ){
			currentAnimation = RunningAnimation;
		}
		else if( mobState == MobBrain.MobStates.Attacking ){
			currentAnimation = AttackingAnimations[ Random.Range(0,AttackingAnimations.Length) ]; 
		}
		else if( mobState == MobBrain.MobStates.Death ){
			currentAnimation = DeathAnimation;
		}
		// A fade time of 0 makes this an instant switch.
		myAnimation.CrossFade(  currentAnimation, .0f);
	}
}
