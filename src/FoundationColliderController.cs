/*
 * Keeps two inspector-assigned sets of side collider objects, foundation and wall, so that at most
 * one set is active: Start hides both, and each Show method hides everything before enabling its
 * own set.
 */
using UnityEngine;

//handles showing/hiding this foundation's side colliders
public class FoundationColliderController : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		HideAllColliders();
	}
	
	/// <summary>
	/// Hiding first turns off any wall colliders left active.
	/// </summary>
	public void ShowFoundationColliders(){
			HideAllColliders();
			for(int i = 0; i<FoundationSideColliders.Length; i++){
					FoundationSideColliders[i].SetActive(true);
			}
	}
	
	public void ShowWallColliders(){
		HideAllColliders();
		for(int i=0; i<WallSideColliders.Length; i++){
			WallSideColliders[i].SetActive(true);
		}
	}
	
	public void HideAllColliders(){
			
			for(int i = 0; i<FoundationSideColliders.Length; i++){
					FoundationSideColliders[i].SetActive(false);
			}
			
			for(int i=0; i<WallSideColliders.Length; i++){
			WallSideColliders[i].SetActive(false);
		}
	}
	public GameObject[] FoundationSideColliders;
	public GameObject[] WallSideColliders;
}
