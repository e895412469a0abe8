using UnityEngine;

public class PlayStoreSceneLoad : MonoBehaviour {
	
	float timeToLoad;
	
	bool isLoading;
	
	// Use this for initialization
	void Start () {
		timeToLoad = Time.time  + 2.0f;
	}
	
	// Update is called once per frame
	void Update () {
		if(timeToLoad < Time.time && isLoading == false)
		{				
			isLoading = true;
			Application.LoadLevel("Titlescreen");
		}
	}
}
