using UnityEngine;

public class ImpactEffectDeath : MonoBehaviour
{
    private float timeToDie;

    private void Awake()
    {
        // Deadline is fixed once at creation, so the effect always lives about two seconds
        // regardless of frame rate.
        timeToDie = Time.time + 2f;
    }

    private void Update()
    {
        if(timeToDie < Time.time)
        {
            Destroy(gameObject);
        }    
    }
}
