using UnityEngine;

/// <summary>
/// Saved volume levels from 0 to 1, one for each type; every change is announced by
/// "change_level_volume_any".
/// </summary>
public class VolumeManager
{
	public enum TypeVolume { SOUND, MUSIC }

	public const string CHANGE_VOLUME = "change_level_volume_any";
	private const string KEY = "VOLUME_";

	public static float GetVolume(TypeVolume type)
	{
		return PlayerPrefs.GetFloat(KEY + type, 1f);
	}

	public static void SetVolume(TypeVolume type, float volume)
	{
		PlayerPrefs.SetFloat(KEY + type, Mathf.Clamp01(volume));
		PlayerPrefs.Save();
		EventManager.DispatchEvent(CHANGE_VOLUME);
	}

	public static void InitLevelVolume(AudioSource source, TypeVolume type)
	{
		if (source != null)
		{
			source.volume = GetVolume(type);
		}
	}
}
