using UnityEngine;

/// <summary>
/// Plays one-shot sound effects and keeps three looping layers: the main ambience, the secondary
/// ambience and a constant sound. The two ambiences fade in or out over a number of seconds.
/// </summary>
public class SoundManager : MonoBehaviour {
	
	public static SoundManager Instance;
	
	private AudioSource sfxSource;
	private SoundLayer mainAmbience, secondaryAmbience, constantSound;
	
	void Awake () {
		Instance = this;
		
		sfxSource = GetComponent<AudioSource>();
		if(sfxSource == null){
			sfxSource = gameObject.AddComponent<AudioSource>();
		}
		mainAmbience = new SoundLayer(gameObject.AddComponent<AudioSource>());
		secondaryAmbience = new SoundLayer(gameObject.AddComponent<AudioSource>());
		constantSound = new SoundLayer(gameObject.AddComponent<AudioSource>());
	}
	
	void Update () {
		mainAmbience.UpdateFade();
		secondaryAmbience.UpdateFade();
	}
	
	public void PlaySound (AudioClip clip, float volume) {
		sfxSource.PlayOneShot(clip, volume);
	}
	
	public void SetMainAmbience (AudioClip clip, float volume) {
		mainAmbience.Set(clip, volume);
	}
	
	public void SetSecondaryAmbience (AudioClip clip, float volume) {
		secondaryAmbience.Set(clip, volume);
	}
	
	public void SetConstantSound (AudioClip clip, float volume) {
		constantSound.Set(clip, volume);
	}
	
	public void FadeInOutMainAmbience (bool fadeIn, float seconds) {
		mainAmbience.Fade(fadeIn, seconds);
	}
	
	public void FadeInOutSecondaryAmbience (bool fadeIn, float seconds) {
		secondaryAmbience.Fade(fadeIn, seconds);
	}
	
	/// <summary>
	/// One looping AudioSource. level is the volume it was set to; a fade in rises to it, so a clip
	/// set at 0 during a fade in (WorldManager at daybreak) rises to the earlier level.
	/// </summary>
	private class SoundLayer {
		
		private AudioSource source;
		private float level;
		private float fadeTarget;
		private float fadeSpeed;		// volume per second, 0 while not fading
		
		public SoundLayer (AudioSource _source) {
			source = _source;
			source.loop = true;
		}
		
		public void Set (AudioClip clip, float volume) {
			if(source.clip != clip || !source.isPlaying){
				source.clip = clip;
				source.Play();
			}
			source.volume = volume;
			
			bool fadingIn = fadeSpeed > 0 && fadeTarget > 0;
			if(!fadingIn){
				level = volume;
			}
		}
		
		public void Fade (bool fadeIn, float seconds) {
			fadeTarget = 0;
			if(fadeIn){
				fadeTarget = level;
			}
			
			if(seconds <= 0){
				source.volume = fadeTarget;
				fadeSpeed = 0;
			} else if(fadeIn){
				fadeSpeed = level / seconds;
			} else {
				fadeSpeed = source.volume / seconds;
			}
		}
		
		public void UpdateFade () {
			if(fadeSpeed > 0){
				source.volume = Mathf.MoveTowards(source.volume, fadeTarget, fadeSpeed * Time.deltaTime);
				if(source.volume == fadeTarget){
					fadeSpeed = 0;
				}
			}
		}
	}
}
