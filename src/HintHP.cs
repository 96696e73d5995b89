/*
 * A hint that starts hidden and plays the animator's "Hide" trigger when "gameOver" fires;
 * ShowHint activates it, plays "Show" and plays its sound.
 */
using UnityEngine;
using UnityEngine.Events;

public class HintHP : MonoBehaviour {
	[SerializeField] private Animator animator;
	[SerializeField] private AudioSource audioSource;

	void Awake() {
		EventManager.AddEventListener("gameOver", HideHint);

		// The listener is registered before deactivation and stays registered while the object is
		// inactive.
		gameObject.SetActive(false);
	}

	private void ShowHint() {
		gameObject.SetActive(true);
		animator.SetTrigger("Show");

		// Volume is set just before each play, so the current sound setting applies.
		VolumeManager.InitLevelVolume(audioSource, VolumeManager.TypeVolume.SOUND);

		audioSource.Play();
	}

	private void HideHint() {
		animator.SetTrigger("Hide");
	}

	private void OnDestroy() {
		EventManager.RemoveEventListener("gameOver", HideHint);
	}
}
