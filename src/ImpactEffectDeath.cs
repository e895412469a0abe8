/*
 * Destroys its GameObject on the first frame more than two seconds after it wakes.
 */
using UnityEngine;

public class ImpactEffectDeath : MonoBehaviour
{
    private float timeToDie;

    private void Awake()
    {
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
