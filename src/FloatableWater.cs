/*
 * Holds wave and drag settings that BoatDrive reads while floating.
 */
using UnityEngine; 

public class FloatableWater : MonoBehaviour
{ 
    /// <summary>
    /// Has no default, so it is 0 unless set, and sin(0·t) then leaves the first wave with no
    /// motion.
    /// </summary>
    public float waveFreq1; 
    public float waveXMotion1 = 0.08f; 
    public float waveYMotion1 = 0.015f;
	
    public float waveFreq2 = 1.3f; 
    public float waveXMotion2 = 0.025f; 
    public float waveYMotion2 = 0.1f;
	
    public float waveFreq3 = 0.3f; 
    public float waveXMotion3 = 0.125f; 
    public float waveYMotion3 = 0.03f;
	
	// How much the water should push back on motion
	public float waterDragFactor = 8;
}
