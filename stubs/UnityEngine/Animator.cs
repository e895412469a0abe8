// Stand-in for Unity's Animator: keeps the parameters and speed it is given; it animates nothing.
using System.Collections.Generic;

namespace UnityEngine {

	public class Animator : Behaviour {

		private readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		private readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		private readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public float speed { get; set; } = 1f;

		public void SetBool (string name, bool value) { bools[name] = value; }
		public void SetFloat (string name, float value) { floats[name] = value; }
		public void SetInteger (string name, int value) { ints[name] = value; }

		/// <summary>A trigger is a bool that stays set until a transition would consume it.</summary>
		public void SetTrigger (string name) { bools[name] = true; }

		public bool GetBool (string name) { return bools.TryGetValue(name, out bool v) && v; }
		public float GetFloat (string name) { return floats.TryGetValue(name, out float v) ? v : 0f; }
		public int GetInteger (string name) { return ints.TryGetValue(name, out int v) ? v : 0; }
	}
}
