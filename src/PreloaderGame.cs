using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Every scene change: ShowAndLoadScene opens the loading scene, whose PreloaderGUI then calls
/// LoadSceneNow to load the chosen scene while its progress is shown. Lives through every scene;
/// on its first start it applies the saved settings and loads the start screen.
/// </summary>
public class PreloaderGame : MonoBehaviour
{
	private static PreloaderGame instance;
	private static int nextScene = Scenes.StartScreen;

	void Awake()
	{
		if (instance != null)
		{
			Destroy(gameObject);
			return;
		}
		instance = this;
		DontDestroyOnLoad(gameObject);
	}

	void Start()
	{
		if (StateItemForPlatform.IsPC())
			ScreenResolutionsController.SetFirstLaunchResolution();
		AppConfigurator.ApplyQuality();
		ShowAndLoadScene(Scenes.StartScreen);
	}

	public static void ShowAndLoadScene(int scene)
	{
		nextScene = scene;
		PreloaderGUI.Show();
	}

	public static void LoadSceneNow()
	{
		if (instance == null)
		{
			SceneManager.LoadScene(nextScene);
			return;
		}
		instance.StartCoroutine(instance.Load(nextScene));
	}

	private IEnumerator Load(int scene)
	{
		AsyncOperation operation = SceneManager.LoadSceneAsync(scene);
		while (!operation.isDone)
		{
			PreloaderGUI.SetProgress(operation.progress);
			yield return null;
		}
	}
}
