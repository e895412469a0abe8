// Stand-in for Unity's AudioSource: keeps its clip, settings and play state, and records one-shots; it makes no sound.
namespace UnityEngine {

	public class AudioSource : Behaviour {

		private float sourceVolume = 1f;

		public AudioClip clip { get; set; }

		/// <summary>0 to 1; other values are clamped.</summary>
		public float volume {
			get { return sourceVolume; }
			set { sourceVolume = Mathf.Clamp01(value); }
		}

		public float pitch { get; set; } = 1f;
		public bool loop { get; set; }
		public bool isPlaying { get; private set; }

		/// <summary>The clip and volume of the last PlayOneShot.</summary>
		public AudioClip lastOneShotClip { get; private set; }
		public float lastOneShotVolume { get; private set; }

		public void Play () {
			isPlaying = clip != null;
		}

		public void Stop () {
			isPlaying = false;
		}

		public void Pause () {
			isPlaying = false;
		}

		public void PlayOneShot (AudioClip clip, float volumeScale) {
			lastOneShotClip = clip;
			lastOneShotVolume = volumeScale;
		}

		public void PlayOneShot (AudioClip clip) {
			PlayOneShot(clip, 1f);
		}
	}
}
