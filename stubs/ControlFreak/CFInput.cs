// Stand-in for the Control Freak touch-input asset's CFInput: on a desktop its axes are the Input axes.
using UnityEngine;

public static class CFInput {

	public static float GetAxis (string axisName) {
		return Input.GetAxis(axisName);
	}
}
