// Stand-in for Unity's Behaviour: a component that can be switched on and off.
namespace UnityEngine {

	public class Behaviour : Component {

		internal bool isEnabled = true;

		/// <summary>Switching a script on or off on an active object calls its OnEnable or OnDisable.</summary>
		public bool enabled {
			get { return isEnabled; }
			set {
				if (isEnabled == value)
					return;
				isEnabled = value;
				Scene.Sync(this);
			}
		}
	}
}
