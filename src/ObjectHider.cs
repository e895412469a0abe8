using UnityEngine;

public class ObjectHider : MonoBehaviour {

	bool isHidden;
	float timeToGoVisible = 0;
	Transform _transform;

	// Use this for initialization
	void Start () 
	{
		_transform = transform;
	}

	//makes the object translucent and brings its position below the ground
	public void SetHidden () 
	{
		// Accessing material creates a per-object material instance, so the tint only affects this
		// renderer.
		GetComponent<Renderer>().material.color = new Color(1,1,1,0.3f);
		isHidden = true;
		// Dropping 1000 units hides it; SetVisible adds the same 1000, so position must not be
		// changed elsewhere while hidden.
		_transform.position = new Vector3(_transform.position.x, _transform.position.y-1000, _transform.position.z );
		// Calling again while hidden drops another 1000 but SetVisible restores only one 1000.
		timeToGoVisible = Time.time + 0.2f;
	}
	
	// Update is called once per frame
	void Update () 
	{
        // Zero means no restore is pending, so an object never hidden stays put.
        if(Time.time > timeToGoVisible && timeToGoVisible != 0)
        {
            SetVisible();
        }

	}

	void SetVisible()
	{
		_transform.position = new Vector3(_transform.position.x, _transform.position.y + 1000, _transform.position.z );
		GetComponent<Renderer>().material.color = new Color(1,1,1,1);
		timeToGoVisible = 0;		
	}

}
