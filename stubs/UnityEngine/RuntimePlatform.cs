// Stand-in for Unity's RuntimePlatform: the kind of device the game runs on.
namespace UnityEngine {

	public enum RuntimePlatform {
		OSXEditor,
		OSXPlayer,
		WindowsPlayer,
		WindowsEditor,
		IPhonePlayer,
		Android,
		LinuxPlayer,
		WebGLPlayer
	}
}
