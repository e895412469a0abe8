// Stand-in for Unity's Touch: one finger on the screen in the current frame.
namespace UnityEngine {

	public struct Touch {

		public Touch (int fingerId, Vector2 position, TouchPhase phase) {
			this.fingerId = fingerId;
			this.position = position;
			this.phase = phase;
		}

		public int fingerId { get; set; }
		/// <summary>In screen pixels from the bottom left corner.</summary>
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}
}
