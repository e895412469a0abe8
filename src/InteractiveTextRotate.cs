/*
 * Keeps the object facing the main camera around the vertical axis only. Zeroing X and Z of the
 * offset makes LookAt aim at a point level with the object, and the 180-degree turn points its
 * forward axis away from the camera.
 */
using UnityEngine;

public class InteractiveTextRotate : MonoBehaviour {
	private Camera cam;

	private void Awake () {
		cam = Camera.main;
		var target = cam.transform.position-transform.position;
		
		target.x = target.z = 0.0f;
		transform.LookAt(cam.transform.position - target);
		transform.Rotate(0, 180, 0);
	}

	private void Update () {
		var target = cam.transform.position-transform.position;
		target.x = target.z = 0.0f;
		transform.LookAt(cam.transform.position - target);
		transform.Rotate(0, 180, 0);
	}
}
