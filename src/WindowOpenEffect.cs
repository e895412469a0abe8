/*
 * Grows the object's scale evenly by shrinkSpeed per second from Start until x passes targetScale,
 * then sets every axis to 1. From a scale of 0.1 at speed 2, this takes about 0.45 s.
 */
using UnityEngine;

public class WindowOpenEffect : MonoBehaviour {
	
	bool expanding = false;
	public bool shrinking = false;
	float startScale = 0.1f;
	public float targetScale = 1.0f;
	public float shrinkSpeed = 2.0f;
	
	void Start () {
		expanding = true;
	}
	
	void ButtonAction() {
	}
	
	
	void Update () {
		if(expanding) {
			transform.localScale += Vector3.one * Time.deltaTime * shrinkSpeed;
			if(transform.localScale.x > targetScale) {
				transform.localScale = Vector3.one;
				expanding = false;
			}
		}
	}
}
