using UnityEngine;

/// <summary>
/// In the exit scene: ends the program.
/// </summary>
public class QuitApplication : MonoBehaviour
{
	void Start()
	{
		PlayerPrefs.Save();
		Application.Quit();
	}
}
