// Stand-in for Unity's Transform: position, rotation and scale relative to the parent, and the parent-child hierarchy.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

	/// <summary>World values are the parent's world transform composed with the local position, rotation and scale.</summary>
	public class Transform : Component, IEnumerable {

		private Vector3 localPos = Vector3.zero;
		private Quaternion localRot = Quaternion.identity;
		private Vector3 scale = Vector3.one;
		private Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		internal Transform () {
		}

		/// <summary>Setting the parent keeps the world position, rotation and scale.</summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				if (value == parentTransform)
					return;
				for (Transform t = value; t != null; t = t.parentTransform) {
					if (t == this)
						return;
				}
				Vector3 pos = position;
				Quaternion rot = rotation;
				Vector3 lossy = lossyScale;
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = null;
				if (value != null)
					Attach(value);
				position = pos;
				rotation = rot;
				scale = value == null ? lossy : Divide(lossy, value.lossyScale);
				Scene.SyncTree(gameObject);
			}
		}

		public Transform root {
			get {
				Transform t = this;
				while (t.parentTransform != null)
					t = t.parentTransform;
				return t;
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild (int index) {
			return children[index];
		}

		public IEnumerator GetEnumerator () {
			return children.ToArray().GetEnumerator();
		}

		/// <summary>The descendant at a path of child names such as "Panel/Tick"; inactive children are found too.</summary>
		public Transform Find (string name) {
			Transform t = this;
			foreach (string part in name.Split('/')) {
				t = t.children.Find(c => c.name == part);
				if (t == null)
					return null;
			}
			return t;
		}

		public Transform FindChild (string name) {
			return Find(name);
		}

		public Vector3 localPosition {
			get { return localPos; }
			set { localPos = value; }
		}

		public Vector3 localScale {
			get { return scale; }
			set { scale = value; }
		}

		public Vector3 position {
			get { return parentTransform == null ? localPos : parentTransform.TransformPoint(localPos); }
			set { localPos = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
		}

		public Quaternion rotation {
			get { return parentTransform == null ? localRot : parentTransform.rotation * localRot; }
			set { localRot = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		/// <summary>Moves along this transform's own axes.</summary>
		public void Translate (Vector3 translation) {
			position = position + TransformDirection(translation);
		}

		/// <summary>Turns about this transform's own axes, z first, then x, then y, in degrees.</summary>
		public void Rotate (float xAngle, float yAngle, float zAngle) {
			localRot = localRot * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		public void Rotate (Vector3 eulerAngles) {
			Rotate(eulerAngles.x, eulerAngles.y, eulerAngles.z);
		}

		public void LookAt (Transform target) {
			LookAt(target.position);
		}

		/// <summary>Turns forward towards worldPosition, keeping up as near to the world's up as it can.</summary>
		public void LookAt (Vector3 worldPosition) {
			Vector3 direction = worldPosition - position;
			if (direction != Vector3.zero)
				rotation = Quaternion.LookRotation(direction, Vector3.up);
		}

		public Vector3 TransformDirection (Vector3 direction) {
			return rotation * direction;
		}

		public Vector3 InverseTransformDirection (Vector3 direction) {
			return Quaternion.Inverse(rotation) * direction;
		}

		public Vector3 TransformPoint (Vector3 point) {
			Vector3 p = localPos + localRot * Vector3.Scale(scale, point);
			return parentTransform == null ? p : parentTransform.TransformPoint(p);
		}

		private Vector3 InverseTransformPoint (Vector3 point) {
			Vector3 p = parentTransform == null ? point : parentTransform.InverseTransformPoint(point);
			return Divide(Quaternion.Inverse(localRot) * (p - localPos), scale);
		}

		private Vector3 lossyScale {
			get { return parentTransform == null ? scale : Vector3.Scale(parentTransform.lossyScale, scale); }
		}

		private static Vector3 Divide (Vector3 a, Vector3 b) {
			return new Vector3(b.x == 0f ? 0f : a.x / b.x, b.y == 0f ? 0f : a.y / b.y, b.z == 0f ? 0f : a.z / b.z);
		}

		/// <summary>Hangs this transform under parent keeping its local values, as a copied tree is built.</summary>
		internal void Attach (Transform parent) {
			parentTransform = parent;
			parent.children.Add(this);
		}

		internal void CopyLocal (Transform source) {
			localPos = source.localPos;
			localRot = source.localRot;
			scale = source.scale;
		}

		internal void Detach () {
			if (parentTransform != null)
				parentTransform.children.Remove(this);
			parentTransform = null;
		}
	}
}
