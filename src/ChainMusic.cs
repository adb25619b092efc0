/*
 * Keeps one music player alive across scene loads and crossfades between looping tracks. The first
 * instance to start becomes the singleton and survives loads. A later instance from a new scene
 * waits in FixedUpdate until loading ends, passes its clip, volume and start flag to the
 * singleton's startTrack, then destroys itself. startTrack adds a child AudioSource for each new
 * clip. Each FixedUpdate fades the source whose clip matches musicForThisScene toward volume and
 * the rest toward zero, removing the silent ones.
 */
using UnityEngine;
using System.Collections.Generic;

	public class ChainMusic : MonoBehaviour
	{
	
		public float volume = 0.7f;
		public AudioClip musicForThisScene;
		public bool startImmediately;
	
		/// <summary>
		/// A full change from zero to volume spans about this many seconds: with volume 0.7 and a
		/// fixedDeltaTime of 0.02, each step moves 0.7 / 1.5 * 0.02 ≈ 0.0093, so about 75 steps.
		/// </summary>
		const float fadeTime = 1.5f;
		/// <summary>
		/// A source whose volume is within this distance of its target is left alone, and a fading
		/// source whose next volume falls under it is destroyed.
		/// </summary>
		const float snapRange = 0.01f;
		List<AudioSource> sources;
	
		static ChainMusic singleton = null;
		public static ChainMusic instance { get { return singleton; } }
	
		/// <summary>
		/// Set in Start and cleared once the hand-off to the singleton has happened after a load.
		/// </summary>
		bool callSingletonAfterLoad;
		
		/// <summary>
		/// Copy of the inspector volume taken in Start, so it can be restored after volume has been
		/// forced to zero.
		/// </summary>
		float tempVolume;
		
		public static bool muteOnPause = false;
		/// <summary>
		/// Reads and writes the static field, so the value is shared by every instance.
		/// </summary>
		public bool suppress { get { return muteOnPause; } set { muteOnPause = value; } }
		/// <summary>
		/// The music setting, kept as GameController.musicOnOff (0 on, 1 off) and in PlayerPrefs.
		/// </summary>
		public bool musicOn
		{
			get { return GameController.musicOnOff == 0; }
			set
			{
				GameController.musicOnOff = value ? 0 : 1;
				PlayerPrefs.SetInt("musicOnOff", GameController.musicOnOff);
			}
		}
	
		void Start ()
		{
			// PlayerPrefs.GetInt returns 0 for a missing key, so music and sound start out on.
			GameController.soundOnOff = PlayerPrefs.GetInt("soundOnOff");
			GameController.musicOnOff = PlayerPrefs.GetInt("musicOnOff");
			
			tempVolume = volume;
			
			if (singleton == null)
			{
				singleton = this;
				sources = new List<AudioSource>();
				callSingletonAfterLoad = true;
				DontDestroyOnLoad(gameObject);
			}
			else if (singleton != this)
			{
				// A second instance keeps its own clip and settings only long enough to hand them
				// to the singleton.
				callSingletonAfterLoad = true;
			}
		}
	
		public void startTrack(AudioClip _music, float _volume, bool startNow)
		{
			volume = _volume;
			// Passing the clip that is already playing only updates volume, unless every source
			// has been removed.
			if (musicForThisScene != _music || sources.Count == 0)
			{
				musicForThisScene = _music;
		
				if (_music != null)
				{
					GameObject go = new GameObject();
					go.transform.parent = transform;
					go.AddComponent<AudioSource>();
					AudioSource source = go.GetComponent<AudioSource>();
					// When not starting now, the new source begins silent, and FixedUpdate fades
					// it in while older sources fade out.
					source.volume = startNow? volume : 0;
					source.clip = _music;
					source.loop = true;
					source.Play();
					
					if (startNow)
					{
						foreach (AudioSource fSource in sources)
						{
							fSource.Stop();
							Destroy(fSource.gameObject);
						}
			
						sources.Clear();
					}
					
					sources.Add(source);
				}
			}
		}
	
		void OnApplicationPause (bool paused)
		{
			muteOnPause = paused;
		}
	
		void OnApplicationFocus (bool focused)
		{
			muteOnPause = !focused;
		}
	
		void FixedUpdate ()
		{
			// Setting 0 restores the saved volume and setting 1 forces silence; the app going away
			// (paused or out of focus) also forces silence until it comes back.
			if(GameController.musicOnOff == 0&&!muteOnPause)
			volume = tempVolume;
			if(GameController.musicOnOff == 1 || muteOnPause)
			{
				volume = 0;
			}
			if (callSingletonAfterLoad)
			{
				if (!Application.isLoadingLevel)
				{
					// The && stops before reading sources on a non-singleton, whose list is never
					// created in Start.
					singleton.startTrack(musicForThisScene, volume, startImmediately || (this == singleton && sources.Count == 0));
					if (this == singleton)
						callSingletonAfterLoad = false;
					else
						Destroy(gameObject);
				}
			}
			else
			{
				float maxDeltaSinceFadeTime = volume / fadeTime * Time.fixedDeltaTime;
				List<AudioSource> destroyTheseSources = new List<AudioSource>();
				foreach (AudioSource source in sources)
				{
					bool shouldHaveHighest = source.clip == musicForThisScene;
					float targetVolume = shouldHaveHighest? volume: 0f;
				
					// With several sources, each moves at most one fade step toward its target; a
					// lone source jumps straight to it.
					if (sources.Count > 1)
					{
						float currentVolume = source.volume;
						float sourceDeltaToGetToTarget = targetVolume - currentVolume;
						
						if (Mathf.Abs(sourceDeltaToGetToTarget) > snapRange)
						{
							float maxMove = Mathf.Sign(sourceDeltaToGetToTarget) * maxDeltaSinceFadeTime;
							
							float newVolume = currentVolume + maxMove;
							
							// Checked before clamping, so a fading source is dropped as soon as
							// its next volume would fall under snapRange.
							if (!shouldHaveHighest && newVolume < snapRange)
								destroyTheseSources.Add(source);
			
							newVolume = Mathf.Clamp(newVolume, 0, volume);
			
							source.volume = newVolume;
						}
					}
					else
					{
						if (shouldHaveHighest)
							source.volume = targetVolume;
						else
							destroyTheseSources.Add(source);
					}
				}
			
				// Removal waits until after the loop, because changing a List during foreach
				// throws.
				foreach (AudioSource source in destroyTheseSources)
				{
					source.Stop();
					Destroy(source.gameObject);
			
					sources.Remove(source);
				}
			}
		}
	}
