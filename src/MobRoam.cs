/*
 * Drives a mob's heading and forward input on CharController for roaming around a home point,
 * chasing or following a target, fleeing, and walking to a fixed position. The Start and Stop
 * methods set the mode flags and overrideVert, and Update turns the mob each frame according to
 * the active mode. A walk target comes first, then a chase target, then roaming. Mobs that cannot
 * enter water are turned away below a height of 35.
 */
using UnityEngine;

public class MobRoam : MonoBehaviour
{

	private CharController myController;
	public float RotateSpeed = 3f;
	private Transform myTransform;
	public Vector3 currentHomePosition;
	public bool isRoaming;
	private float roamingDistance;
	public Transform currentChasingTarget;
	public bool isFleeing;
	
	public float directionTurning;
	
	private float lastTurnTime;
	public bool canGoInWater;
	
	public Vector3 goingToTarget;

	public bool isDebugging;

	void Awake ()
	{
		myController = GetComponent<CharController> ();
		myTransform = transform;
		
		canGoInWater = GetComponent<MobBrain>().CanGoInWater;
	}

	public void StartRoaming (Vector3 _homePos, float _roamDistance)
	{
		currentHomePosition = _homePos;
		roamingDistance = _roamDistance;
		isRoaming = true;
		myController.isRunning = false;
		myController.overrideVert = 1;
	}

	public void StopRoaming ()
	{
		isRoaming = false;
		myController.overrideVert = 0;
	}

	public void StartChasing (Transform _target)
	{
		isRoaming = false;
		myTransform.LookAt (_target);
		currentChasingTarget = _target;
		myController.isRunning = true;
		myController.overrideVert = 1;
	}

	public void StopChasing ()
	{
		currentChasingTarget = null;
		myController.overrideVert = 0;
	}

	public void StartFleeingFromTarget (Transform _target)
	{
		isRoaming = false;
		myTransform.rotation = _target.rotation;
		isFleeing = true;
		myController.overrideVert = 1;
		myController.isRunning = true;
	}

	public void StopAllMovement ()
	{
		isRoaming = false;
		isFleeing = false;
		currentChasingTarget = null;
		myController.overrideVert = 0;
	}
	
	public void StartFollowPlayer(Transform _playerTransform){
		isRoaming = false;
		myTransform.LookAt (_playerTransform);
		currentChasingTarget = _playerTransform;
		myController.isRunning = false;
		myController.overrideVert = 1;
	}
	
	public void GoToTarget(Vector3 _targetPos){
		goingToTarget = _targetPos;
		myTransform.LookAt(_targetPos);
		myController.isRunning = false;
		myController.overrideVert = 1;
	}

	public void TurnLeftOrRight ()
	{
		lastTurnTime = Time.time;
		// Picks -1 or 1 with equal odds; Update applies the turn only once three seconds have
		// passed since this call.
		int _rng = Random.Range (0, 2);
		if (_rng == 0) {
			directionTurning = -1;
		} else {
			directionTurning = 1;
		}
	}

	void Update ()
	{
		if(!canGoInWater){
			// Below height 35 a moving mob makes a single-frame turn at 1800 degrees per second.
			// Setting lastTurnTime 10 seconds ahead means the next such turn waits at least 11
			// seconds. Whenever this timer has run out, the rest of Update is skipped.
			if (myTransform.position.y < 35 && lastTurnTime + 1.0f < Time.time) {
				if (currentChasingTarget != null || isFleeing || isRoaming) {
					lastTurnTime = Time.time + 10.0f;
					myTransform.Rotate (new Vector3 (0, (180.0f * 10.0f) * Time.deltaTime, 0));
				}
				return;
			}
		}
		// Vector3.zero stands for no walk target. Coming within 3 units of the target clears it,
		// plays the idle animation and stops all movement.
		if(goingToTarget != Vector3.zero){
			myTransform.LookAt(goingToTarget);
			if(Vector3.Distance(myTransform.position,goingToTarget) < 3){
				goingToTarget = Vector3.zero;
				GetComponent<MobAnimator>().DoAnimation(MobBrain.MobStates.Idle);
				StopAllMovement();
			}
			
		}
		else if (currentChasingTarget != null) {
			myTransform.LookAt (currentChasingTarget);
			
		} else if (isRoaming) {
			// A pending turn is a single-frame rotation at 360 degrees per second times deltaTime,
			// for example about 6 degrees at 60 frames per second; directionTurning then goes back
			// to 0.
			if (directionTurning != 0 && lastTurnTime + 3.0f < Time.time) {
				myTransform.Rotate (new Vector3 (0, ((45.0f * directionTurning) * 8.0f) * Time.deltaTime, 0));				
				directionTurning = 0;
			} else {
				// Otherwise there is a 5 percent chance per frame to queue a new turn, once three
				// seconds have passed since the last one.
				int _rng = Random.Range (0, 100);
				if (_rng < 5 && lastTurnTime + 3.0f < Time.time) {
					TurnLeftOrRight ();
				}
			}

			// Beyond the roaming distance the mob faces home, and the three-second delay blocks
			// random turns in the meantime.
			if (Vector3.Distance (myTransform.position, currentHomePosition) > roamingDistance) {
				lastTurnTime = Time.time + 3.0f;
				myTransform.LookAt (currentHomePosition);

			}
		}
	}
}
