using UnityEngine;

/// <summary>
/// Plays one music track at a time, for the MusicController that asked last, at the saved music
/// volume; when a track ends by itself its controller is told, so it can play the next.
/// </summary>
public class MusicPlayer
{
	private static AudioSource source;
	private static MusicController owner;
	private static bool playing;

	public static bool isPlaying
	{
		get { return source != null && source.isPlaying; }
	}

	public static void Play(MusicController controller, AudioClip clip)
	{
		if (source == null)
		{
			GameObject host = new GameObject("MusicPlayer");
			Object.DontDestroyOnLoad(host);
			source = host.AddComponent<AudioSource>();
			source.playOnAwake = false;
			host.AddComponent<Watcher>();
		}
		owner = controller;
		source.Stop();
		source.clip = clip;
		source.loop = false;
		VolumeManager.InitLevelVolume(source, VolumeManager.TypeVolume.MUSIC);
		source.Play();
		playing = true;
	}

	public static void Stop(AudioClip clip, MusicController controller)
	{
		if (source != null && owner == controller && source.clip == clip)
		{
			playing = false;
			source.Stop();
		}
	}

	public static void DestroyController(MusicController controller)
	{
		if (owner == controller)
		{
			owner = null;
		}
	}

	private class Watcher : MonoBehaviour
	{
		void Awake()
		{
			EventManager.AddEventListener(VolumeManager.CHANGE_VOLUME, UpdateVolume);
		}

		void OnDestroy()
		{
			EventManager.RemoveEventListener(VolumeManager.CHANGE_VOLUME, UpdateVolume);
		}

		void UpdateVolume()
		{
			VolumeManager.InitLevelVolume(source, VolumeManager.TypeVolume.MUSIC);
		}

		void Update()
		{
			if (playing && !source.isPlaying)
			{
				playing = false;
				if (owner != null)
				{
					owner.completeTrack();
				}
			}
		}
	}
}
