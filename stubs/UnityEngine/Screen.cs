// Stand-in for Unity's Screen: the size of the game's window in pixels and the cursor state.
namespace UnityEngine {

	public static class Screen {

		public static int width { get; private set; } = 1280;
		public static int height { get; private set; } = 720;
		public static bool fullScreen { get; set; }

		/// <summary>True while the cursor is held in the window's centre and hidden.</summary>
		public static bool lockCursor { get; set; }
		public static bool showCursor { get; set; } = true;

		public static void SetResolution (int width, int height, bool fullscreen) {
			Screen.width = width;
			Screen.height = height;
			fullScreen = fullscreen;
		}
	}
}
