using UnityEngine;

/// <summary>
/// Remembers between sessions which track its MusicController played last.
/// </summary>
public class MusicTrackReminder : MonoBehaviour
{
	private const string KEY = "MUSIC_TRACK_";
	private MusicController controller;

	public void init(MusicController controller)
	{
		this.controller = controller;
	}

	public int indexTrack
	{
		get { return PlayerPrefs.GetInt(KEY + controller.getId(), 0); }
	}

	public void SaveCurrentIndex(int index)
	{
		PlayerPrefs.SetInt(KEY + controller.getId(), index);
		PlayerPrefs.Save();
	}
}
