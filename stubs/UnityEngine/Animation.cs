// Stand-in for Unity's legacy Animation component: remembers which clip it was told to play; it animates nothing.
namespace UnityEngine {

	public class Animation : Behaviour {

		/// <summary>The clip last started by Play or CrossFade, or null.</summary>
		public string clipPlaying { get; private set; }

		public void Play (string animation) {
			clipPlaying = animation;
		}

		public void CrossFade (string animation, float fadeLength) {
			clipPlaying = animation;
		}

		public bool IsPlaying (string name) {
			return clipPlaying != null && clipPlaying == name;
		}
	}
}
