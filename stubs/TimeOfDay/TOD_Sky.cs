// Stand-in for the Time of Day asset's sky: only its day cycle, whose hour the scripts read and set.
using UnityEngine;

public class TOD_Sky : MonoBehaviour {

	public TOD_CycleParameters Cycle = new TOD_CycleParameters();
}

/// <summary>The sky's position in the day; nothing advances it but its callers.</summary>
public class TOD_CycleParameters {

	/// <summary>Hour of the day, 0 to 24.</summary>
	public float Hour = 12;
}
