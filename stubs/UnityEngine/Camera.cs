// Stand-in for Unity's Camera: keeps its view settings and finds the main camera; it renders nothing.
namespace UnityEngine {

	public class Camera : Behaviour {

		private float? aspectOverride;

		/// <summary>The first enabled Camera on an active object tagged "MainCamera", or null.</summary>
		public static Camera main {
			get {
				foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera")) {
					Camera camera = go.GetComponent<Camera>();
					if (camera != null && camera.enabled)
						return camera;
				}
				return null;
			}
		}

		/// <summary>Width over height: the screen's unless set.</summary>
		public float aspect {
			get { return aspectOverride ?? (float)Screen.width / Screen.height; }
			set { aspectOverride = value; }
		}

		/// <summary>Vertical field of view in degrees.</summary>
		public float fieldOfView { get; set; } = 60f;
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000f;
	}
}
