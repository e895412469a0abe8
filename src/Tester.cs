/*
 * Exposes Min and Max in the inspector; its per-frame update does nothing.
 */
using UnityEngine;

public class Tester : MonoBehaviour
{
	public int Min;
	public int Max;

	void Update ()
	{
	}
}
