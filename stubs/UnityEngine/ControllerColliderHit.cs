// Stand-in for Unity's ControllerColliderHit: what a CharacterController ran into while moving.
namespace UnityEngine {

	public class ControllerColliderHit {

		internal ControllerColliderHit (Collider collider) {
			this.collider = collider;
		}

		public Collider collider { get; private set; }
	}
}
