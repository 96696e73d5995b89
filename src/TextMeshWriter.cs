/*
 * Types text into a TextMesh one character at a time: after delayToShow real-time seconds, it adds
 * one character every 0.05 s. Awake clears the label, uses phrase idPhrase when no phrase was set,
 * and starts typing if playOnAwake is set. showLabel restarts typing with new text.
 */
using System.Collections;
using UnityEngine;

public class TextMeshWriter : MonoBehaviour {
	[SerializeField] private TextMesh label;
	[SerializeField] private int idPhrase;
	[SerializeField] private float delayToShow;
	[SerializeField] private bool playOnAwake = true;
	[SerializeField] private string phrase = string.Empty;
	private readonly float DELAY_TO_SHOW_SUMBOL = 0.05f;

	void Awake() {
		// Replaces any assigned label with this object's own TextMesh.
		label = GetComponent<TextMesh>();
		label.text = string.Empty;

		if (phrase.Length == 0) { phrase = Phrase.GetPhrase(idPhrase); }
		if (playOnAwake) {
			showLabel(phrase);
		}
	}

	public void showLabel(string text) {
		label.text = string.Empty;

		// Stops any typing in progress, so two runs never write the label at once.
		StopAllCoroutines();

		// Coroutines cannot start on an inactive object, so inactive labels are left empty.
		if (gameObject.activeInHierarchy) {
		StartCoroutine(show(text));
		}
	}

	private IEnumerator show(string text) {
		yield return new WaitForSecondsRealtime(delayToShow);
		WaitForSecondsRealtime waitSymbol = new WaitForSecondsRealtime(DELAY_TO_SHOW_SUMBOL);

		int numSymbols = text.Length;
		for (int i = 0; i < numSymbols; i++) {
			// "Hi" shows "H", then "Hi", about 0.05 s apart.
			label.text = text.Substring(0, i + 1);

			// Reset lets the one wait object be reused for every character.
			waitSymbol.Reset();

			yield return waitSymbol;
		}
	}
}
