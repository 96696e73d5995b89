/*
 * Shows the frames one at a time in a loop, switching every delayToNextFrame seconds of real time,
 * so a timeScale of zero does not stop it.
 */
using System.Collections;
using UnityEngine;

public class SliderToMonitor : MonoBehaviour {
	//	Кадры для слайдинга
	[SerializeField] private GameObject[] frames;
	[SerializeField] private float delayToNextFrame = 2f;

	private IEnumerator Start () {
		var curIndex = 0;
		var wait = new WaitForSecondsRealtime(delayToNextFrame);

		while (gameObject.activeSelf) {
			foreach (var frame in frames) {
				frame.SetActive(false);
			}
			frames[curIndex].SetActive(true);
			if (++curIndex >= frames.Length) {
				curIndex = 0;
			}
			wait.Reset();
			yield return wait;
		}
	}
}
