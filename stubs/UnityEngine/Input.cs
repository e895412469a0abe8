// Stand-in for Unity's Input: the mouse, keys, buttons, axes and touches the host set for this frame.
using System.Collections.Generic;

namespace UnityEngine {

	/// <summary>A "Down" or "Up" is true only in the frame after the host pressed or released.</summary>
	public static class Input {

		private static readonly HashSet<string> held = new HashSet<string>();
		private static readonly HashSet<string> down = new HashSet<string>();
		private static readonly HashSet<string> up = new HashSet<string>();
		private static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		private static Touch[] frameTouches = new Touch[0];

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButton (int button) { return held.Contains(Mouse(button)); }
		public static bool GetMouseButtonDown (int button) { return down.Contains(Mouse(button)); }
		public static bool GetMouseButtonUp (int button) { return up.Contains(Mouse(button)); }

		public static bool GetKey (KeyCode key) { return held.Contains(KeyName(key)); }
		public static bool GetKeyDown (KeyCode key) { return down.Contains(KeyName(key)); }
		/// <summary>name is the key's name as Unity spells it: "escape", "f", "1", "[1]"...</summary>
		public static bool GetKeyDown (string name) { return down.Contains(name.ToLowerInvariant()); }

		/// <summary>
		/// A button that was never set gives false in this stub, unlike Unity, which throws an
		/// ArgumentException for a button not defined in the Input Manager.
		/// </summary>
		public static bool GetButton (string buttonName) { return held.Contains(Button(buttonName)); }
		public static bool GetButtonDown (string buttonName) { return down.Contains(Button(buttonName)); }

		/// <summary>
		/// An axis that was never set gives 0 here, whereas Unity throws for an undefined axis; the
		/// value comes back exactly as set, with none of Unity's smoothing.
		/// </summary>
		public static float GetAxis (string axisName) {
			float value;
			return axes.TryGetValue(axisName, out value) ? value : 0f;
		}

		public static int touchCount { get { return frameTouches.Length; } }
		public static Touch[] touches { get { return (Touch[])frameTouches.Clone(); } }

		internal static void SetKey (KeyCode key, bool pressed) { Set(KeyName(key), pressed); }
		internal static void SetKey (string name, bool pressed) { Set(name.ToLowerInvariant(), pressed); }
		internal static void SetMouseButton (int button, bool pressed) { Set(Mouse(button), pressed); }
		internal static void SetButton (string buttonName, bool pressed) { Set(Button(buttonName), pressed); }
		internal static void SetAxis (string axisName, float value) { axes[axisName] = value; }
		internal static void SetTouches (Touch[] touches) { frameTouches = touches ?? new Touch[0]; }

		private static void Set (string name, bool pressed) {
			if (pressed && held.Add(name))
				down.Add(name);
			else if (!pressed && held.Remove(name))
				up.Add(name);
		}

		/// <summary>The host's touches last one frame; downs and ups are over.</summary>
		internal static void EndFrame () {
			down.Clear();
			up.Clear();
			frameTouches = new Touch[0];
		}

		internal static void Clear () {
			EndFrame();
			held.Clear();
			axes.Clear();
			mousePosition = Vector3.zero;
		}

		private static string KeyName (KeyCode key) {
			string s = key.ToString();
			if (s.StartsWith("Alpha"))
				return s.Substring(5);
			if (s.StartsWith("Keypad"))
				return "[" + s.Substring(6) + "]";
			if (s.StartsWith("Mouse"))
				return Mouse(int.Parse(s.Substring(5)));
			if (s.StartsWith("Left"))
				return "left " + s.Substring(4).ToLowerInvariant();
			return s.ToLowerInvariant();
		}

		private static string Mouse (int button) { return "mouse " + button; }
		private static string Button (string buttonName) { return "button:" + buttonName; }
	}
}
