/*
 * Launches the child emitters one after another at random spots in the camera view, in an endless
 * loop. Awake fits the bounds and switches all emitters off; Start waits 0.25 s before pushEmit
 * begins cycling.
 */
using UnityEngine;
using System.Collections;

public class Fireworks : MonoBehaviour {
	[SerializeField] private ParticleEmitter[] emmiters;
	private int currentEmit = 0;
	//  Границы в которых разместятся огни
	private float minY = 0, maxY = 4f;
	private float maxX = 3.8f, minX = -3.8f;
	//  интервалы в которых запускается салют
	private float minInterval = .1f, maxInterval = 1f;

	private void Awake () {
		Vector3 minWPos = Camera.main.ScreenToWorldPoint(Vector3.zero);
		Vector3 maxWPoint = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, 0));
		// Horizontal bounds are pulled in by one world unit; vertical bounds use the full view
		// height.
		minX = minWPos.x + 1f;
		maxX = maxWPoint.x - 1f;
		minY = minWPos.y;
		maxY = maxWPoint.y;

		disable();
	}

	private void Start () {
		Invoke("push", 0.25f);
	}

	private void push () {
		StartCoroutine(pushEmit());
	}

	private void disable () {
		for (var index = 0; index < emmiters.Length; index++) {
			emmiters[index].gameObject.SetActive(false);
		}
	}

	private IEnumerator pushEmit () {
		// An emitter still active from its last launch is not relaunched and currentEmit does not
		// advance, so the loop waits a random 0.1 to 1 s and retries the same one.
		if (emmiters[currentEmit].gameObject.activeSelf) {
			yield return new WaitForSeconds(Random.Range(minInterval, maxInterval));
			StartCoroutine(pushEmit());
		} else {
			emmiters[currentEmit].transform.localPosition = new Vector3(Random.Range(minX, maxX), Random.Range(minY, maxY), emmiters[currentEmit].transform.localPosition.z);
			emmiters[currentEmit].gameObject.SetActive(true);
			currentEmit++;
			if (currentEmit >= emmiters.Length) {
				currentEmit = 0;
			}
			yield return new WaitForSeconds(Random.Range(minInterval, maxInterval));
			StartCoroutine(pushEmit());
		}
	}
}
