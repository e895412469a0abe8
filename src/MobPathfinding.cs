/*
 * Steers a roaming mob around obstacles by casting three rays each frame from 1.25 units above its
 * position: one straight ahead and one angled slightly left and right, each 2.25 units long.
 */
using UnityEngine;

public class MobPathfinding : MonoBehaviour
{
	
	private MobRoam mobRoamComponent;
	private Transform myTransform;

	void Start ()
	{
		myTransform = transform;
		mobRoamComponent = GetComponent<MobRoam> ();
	}
	
	void Update ()
	{	

		Vector3 _rayDirection = transform.TransformDirection (Vector3.forward);
		Vector3 _rayDirection_Left = transform.TransformDirection (Vector3.forward + new Vector3 (-0.25f, 0, 0));
		Vector3 _rayDirection_Right = transform.TransformDirection (Vector3.forward + new Vector3 (0.25f, 0, 0));

		Vector3 _rayStart = myTransform.position + new Vector3 (0, 1.25f, 0);
		RaycastHit hit;
		// Only the first ray that hits is checked, and the rays after it are skipped; a hit on an
		// object named Landscape counts as ground and asks for no turn.
		if (Physics.Raycast (_rayStart, _rayDirection, out hit, 2.25f)) {
			if (hit.transform.name != "Landscape") {
				mobRoamComponent.TurnLeftOrRight ();
			}
		} else if (Physics.Raycast (_rayStart, _rayDirection_Left, out hit, 2.25f)) {
			if (hit.transform.name != "Landscape") {
				mobRoamComponent.TurnLeftOrRight ();
			}
		} else if (Physics.Raycast (_rayStart, _rayDirection_Right, out hit, 2.25f)) {
			if (hit.transform.name != "Landscape") {
				mobRoamComponent.TurnLeftOrRight ();
			}
		}
		
	}
}
