using UnityEngine;

/// <summary>
/// The mob's state machine. It moves the mob through MobRoam, attacks through MobAttack and plays
/// each state through MobAnimator. A mob with a MobAttack is aggressive: it chases the player
/// within ChaseRange (or once hit, up to GiveUpRange) and attacks within AttackRange. A mob
/// without one is passive and flees for FleeTime when hit. Otherwise it roams around its spawn
/// point while DoesRoam.
/// </summary>
public class MobBrain : MonoBehaviour {

	public enum MobStates { Idle, Roaming, Chasing, Fleeing, Attacking, Death }

	public MobStates CurrentState = MobStates.Idle;
	public bool IsDead = false;
	public bool DoesRoam = true;
	public bool CanGoInWater = false;
	/// <summary>
	/// The change a hit makes to the player's health, so both are negative; MaxHitAmount is the
	/// harder hit.
	/// </summary>
	public int MinHitAmount = -1;
	public int MaxHitAmount = -5;

	public float RoamDistance = 25f;
	public float ChaseRange = 15f;
	public float GiveUpRange = 30f;
	public float AttackRange = 2.5f;
	public float TimeBetweenAttacks = 2f;
	public float FleeTime = 8f;

	private Transform myTransform;
	private MobRoam myRoam;
	private MobAttack myAttack;
	private MobAnimator myAnimator;
	private Vector3 homePosition;
	private float nextAttackTime;
	private float stopFleeingTime;
	private float removeBodyTime;

	void Start () {
		myTransform = transform;
		myRoam = GetComponent<MobRoam>();
		myAttack = GetComponent<MobAttack>();
		myAnimator = GetComponent<MobAnimator>();
		homePosition = myTransform.position;
		SetState(MobStates.Idle);
	}

	void Update () {
		if(IsDead){
			if(removeBodyTime != 0 && Time.time > removeBodyTime){
				Destroy(gameObject);
			}
			return;
		}
		if(CurrentState == MobStates.Fleeing){
			if(Time.time > stopFleeingTime){
				myRoam.StopAllMovement();
				SetState(MobStates.Idle);
			}
			return;
		}

		Transform player = GetPlayer();
		float distance = player != null ? Vector3.Distance(myTransform.position, player.position) : Mathf.Infinity;
		bool isChasing = CurrentState == MobStates.Chasing || CurrentState == MobStates.Attacking;

		if(myAttack != null && distance < AttackRange){
			myRoam.StopAllMovement();
			myTransform.LookAt(player);
			if(Time.time > nextAttackTime){
				nextAttackTime = Time.time + TimeBetweenAttacks;
				// DoAttack calls DoHit, which plays the attack.
				myAttack.DoAttack(player);
			}
		}else if(myAttack != null && (distance < ChaseRange || (isChasing && distance < GiveUpRange))){
			if(CurrentState != MobStates.Chasing){
				myRoam.StartChasing(player);
				SetState(MobStates.Chasing);
			}
		}else if(isChasing){
			myRoam.StopChasing();
			SetState(MobStates.Idle);
		}else if(DoesRoam && CurrentState == MobStates.Idle){
			myRoam.StartRoaming(homePosition, RoamDistance);
			SetState(MobStates.Roaming);
		}else if(!DoesRoam && CurrentState == MobStates.Roaming){
			myRoam.StopAllMovement();
			SetState(MobStates.Idle);
		}
	}

	/// <summary>
	/// The reaction to taking damage: an aggressive mob goes after the player, a passive one runs
	/// off in the direction the player faces.
	/// </summary>
	public void GetHit(){
		Transform player = GetPlayer();
		if(IsDead || player == null){
			return;
		}
		if(myAttack != null){
			myRoam.StartChasing(player);
			SetState(MobStates.Chasing);
		}else{
			myRoam.StartFleeingFromTarget(player);
			stopFleeingTime = Time.time + FleeTime;
			SetState(MobStates.Fleeing);
		}
	}

	public void DoHit(){
		SetState(MobStates.Attacking);
	}

	/// <summary>
	/// Stops the mob where it fell and makes the body lootable. Its spawner (the parent) spawns the
	/// next mob after RespawnTime, when the body is removed.
	/// </summary>
	public void MobDie(){
		if(IsDead){
			return;
		}
		IsDead = true;
		myRoam.StopAllMovement();
		SetState(MobStates.Death);
		transform.tag = "Interactive";

		MobSpawner spawner = transform.parent != null ? transform.parent.GetComponent<MobSpawner>() : null;
		if(spawner != null){
			spawner.SetNextMobToSpawn();
			removeBodyTime = Time.time + spawner.RespawnTime;
		}
	}

	void SetState(MobStates _state){
		CurrentState = _state;
		if(myAnimator != null){
			myAnimator.DoAnimation(_state);
		}
	}

	/// <summary>
	/// The player while alive, or null.
	/// </summary>
	Transform GetPlayer(){
		GameObject player = GameObject.FindWithTag("Player");
		if(player == null || (GameController.instance != null && GameController.instance.PlayerDead)){
			return null;
		}
		return player.transform;
	}
}
