/*
 * Keeps the animator off until the "startGame" event fires, then turns it on after a real-time
 * delay of 21 seconds by default.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Events;

public class AnimatorStartTimer : MonoBehaviour {
	[SerializeField] private Animator animator;
	[SerializeField] private float delay = 21f;

	void Awake() {
		animator.enabled = false;

		EventManager.AddEventListener("startGame", StartTimer);
	}

	private void StartTimer() {
		// The listener is removed on first use, so a second "startGame" cannot start another
		// timer.
		EventManager.RemoveEventListener("startGame", StartTimer);
		StartCoroutine(Animate());
	}

	private IEnumerator Animate() {
		// WaitForSecondsRealtime ignores Time.timeScale, so a paused game still counts down.
		yield return new WaitForSecondsRealtime(delay);

		animator.enabled = true;
	}

	private void OnDestroy() {
		EventManager.RemoveEventListener("startGame", StartTimer);
	}
}
