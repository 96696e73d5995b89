using UnityEngine;

/// <summary>
/// Component that erases all saved progress on Start, then loads the start screen.
/// </summary>
public class ResetGame : MonoBehaviour
{
	private void Start ()
	{
		// DeleteAll clears every PlayerPrefs key, including health, fuel, resources, levels and
		// prizes.
		PlayerPrefs.DeleteAll();
		PlayerPrefs.Save();
		PreloaderGame.ShowAndLoadScene(Scenes.StartScreen);
	}
}
