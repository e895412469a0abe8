// Stand-in for Unity's Time: the game clock, advanced by the host one frame at a time.
namespace UnityEngine {

	public static class Time {

		/// <summary>Seconds since the engine was reset, at the start of this frame.</summary>
		public static float time { get; internal set; }
		/// <summary>Seconds the current frame covers; inside FixedUpdate, the fixed step.</summary>
		public static float deltaTime { get; internal set; }
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static int frameCount { get; internal set; }
	}
}
