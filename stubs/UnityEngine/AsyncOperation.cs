// Stand-in for Unity's AsyncOperation: a level load started in the background, done once the level is built.
namespace UnityEngine {

	public class AsyncOperation {

		public bool isDone { get; internal set; }
		public float progress { get; internal set; }
	}
}
