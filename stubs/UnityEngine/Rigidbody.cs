// Stand-in for Unity's Rigidbody: keeps its settings and turns forces into velocities; it does not move the object.
namespace UnityEngine {

	public class Rigidbody : Component {

		public float mass { get; set; } = 1f;
		public float drag { get; set; }
		public float angularDrag { get; set; } = 0.05f;
		/// <summary>In local space.</summary>
		public Vector3 centerOfMass { get; set; }
		public RigidbodyInterpolation interpolation { get; set; }
		public Vector3 velocity { get; set; }
		public Vector3 angularVelocity { get; set; }
		public bool isKinematic { get; set; }
		public bool useGravity { get; set; } = true;

		/// <summary>Pushes with force for one physics step.</summary>
		public void AddForce (Vector3 force) {
			if (!isKinematic)
				velocity += force / mass * Time.fixedDeltaTime;
		}

		/// <summary>A force at a world position also turns the body about its centre of mass.</summary>
		public void AddForceAtPosition (Vector3 force, Vector3 position) {
			AddForce(force);
			AddTorque(Vector3.Cross(position - transform.TransformPoint(centerOfMass), force));
		}

		/// <summary>Turns for one physics step, the body counted as a unit sphere of its mass.</summary>
		public void AddTorque (Vector3 torque) {
			if (!isKinematic)
				angularVelocity += torque / mass * Time.fixedDeltaTime;
		}
	}
}
