/*
 * Plays gameplay sounds and ignores null clips. Grass cutting reuses one AudioSource, so each call
 * restarts it and cuts off the previous cut. The other sounds each get a temporary AudioSource, so
 * they can overlap.
 */
using UnityEngine;

namespace GrassCutters.Controllers
{
	public class AudioController : MonoBehaviour
	{
		public AudioClip grassSound;
		public AudioClip driftwoodSound;
		public AudioClip stoneSound;
		public AudioClip fullTankSound;
		public AudioClip fuelLow;
		
		private AudioSource audioSource;

		void Awake()
		{
			initSource();
		}

		void initSource()
		{
			audioSource = gameObject.AddComponent<AudioSource>();
			audioSource.playOnAwake = false;
			audioSource.loop = false;
		}

		public void playGrassCut()
		{
			playClip(grassSound);
		}


		public void playDriftwood()
		{
			playUp(driftwoodSound);
		}


		public void playStone()
		{
			playUp(stoneSound);
		}

		public void playFullTank()
		{
			playUp(fullTankSound);
		}
		
		public void playFuelLow()
		{
			playUp(fuelLow);
		}
		
		void playUp(AudioClip clip)
		{
			if (clip == null)
			{
				return;
			}
			AudioSource source = gameObject.AddComponent<AudioSource>();
			source.loop = false;
			source.clip = clip;
			VolumeManager.InitLevelVolume(source, VolumeManager.TypeVolume.SOUND);
			source.Play();
			// The extra source is removed once the clip has had time to finish.
			Destroy(source, clip.length);
		}

		void playClip(AudioClip clip)
		{
			if (clip == null)
			{
				return;
			}
			audioSource.clip = clip;

			// Playback starts half a second into the clip.
			audioSource.time = 0.5f;

			VolumeManager.InitLevelVolume(audioSource, VolumeManager.TypeVolume.SOUND);
			audioSource.Play();
		}
	}

}
