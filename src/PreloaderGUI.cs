/*
 * The loading screen's progress label. Awake stores the instance statically and Start asks
 * PreloaderGame to load the scene. SetProgress shows a rounded percentage and is ignored when no
 * instance exists.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Utils;

public class PreloaderGUI : MonoBehaviour {
  private static PreloaderGUI Instance;
  [SerializeField] private Text labelProgress;
  private bool loadScene = false;

  void Awake() {
    Instance = this;
  }

  void Start() {
    PreloaderGame.LoadSceneNow();
  }

  public static void SetProgress(float progress) {
    if (Instance != null) {
      Instance.setProgress(progress);
    }
  }

  private void setProgress(float progress) {
    // A progress of 0.456 gives 46, shown as "46%".
    int p = Mathf.RoundToInt (progress * 100);
    labelProgress.text = p +"%";
  }

  public static void Show() {
        // Loads the scene at build index 5 asynchronously.
        SceneManager.LoadSceneAsync(5);
  }
}
