// Stand-in for Unity's CharacterController: a collider moved by Move, which stops on the ground beneath it.
namespace UnityEngine {

	/// <summary>
	/// Plain: only the ground is collided with. Moving down stops on the top of a solid collider under the box's centre,
	/// or at y = 0 for the transform, the world's floor; either makes it grounded.
	/// </summary>
	public class CharacterController : Collider {

		private const float Skin = 0.08f;

		public CharacterController () {
			size = new Vector3(1f, 2f, 1f);
		}

		public bool detectCollisions { get; set; } = true;
		public bool isGrounded { get; private set; }

		public CollisionFlags Move (Vector3 motion) {
			CollisionFlags flags = CollisionFlags.None;
			RaycastHit hit = new RaycastHit();
			isGrounded = false;
			if (motion.y <= 0f) {
				Bounds b = bounds;
				Vector3 foot = new Vector3(b.center.x, b.min.y + Skin, b.center.z);
				if (Physics.Cast(foot, Vector3.down, -motion.y + 2f * Skin, this, out hit)) {
					motion.y = Skin - hit.distance;
					isGrounded = true;
				}
			}
			Transform t = transform;
			Vector3 p = t.position + motion;
			if (motion.y <= 0f && p.y <= 0f) {
				p.y = 0f;
				isGrounded = true;
			}
			t.position = p;
			if (isGrounded)
				flags |= CollisionFlags.Below;
			if (hit.collider != null)
				gameObject.SendMessage("OnControllerColliderHit", new ControllerColliderHit(hit.collider), SendMessageOptions.DontRequireReceiver);
			return flags;
		}
	}
}
