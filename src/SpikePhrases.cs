/*
 * Shows rotating phrases in a comic label. Each showPhrase waits one real-time second, shows the
 * phrase at the saved id, and saves the next id in PlayerPrefs, so the cycle continues across
 * sessions. Enabling the object clears the label.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class SpikePhrases : MonoBehaviour {
	public const string ID_PHRASE_SPIKE = "ID_PHRASE_SPIKE";

	private const int START_ID_PHRASE = 124;
	private const int FINISH_ID_PHRASE = 156;

	[SerializeField] private TextCommics labelCommics;
	/// <summary>
	/// Returns 124 when no id has been saved yet.
	/// </summary>
	private int CurrentPhrase { get { return PlayerPrefs.GetInt(ID_PHRASE_SPIKE, START_ID_PHRASE); } }

	private WaitForSecondsRealtime waitSec;

	void Awake() {
		waitSec = new WaitForSecondsRealtime(1f);
	}

	private void saveIndexPhrase(int currentPhrase) {
		PlayerPrefs.SetInt(ID_PHRASE_SPIKE, currentPhrase);
		PlayerPrefs.Save();
	}

  private string GetPhrase() {
		int active = CurrentPhrase;
    string phrase = Phrase.GetPhrase(active);

    // The id advances as soon as the phrase is read, so each call shows the next one.
    switchToNextPhrase(active);

    return phrase;
  }

  private void switchToNextPhrase(int currentPhrase) {
		// 155 saves 156, while 156 goes to 157, which is over the limit, so 124 is saved.
		if (++currentPhrase > FINISH_ID_PHRASE) {
			currentPhrase = START_ID_PHRASE;
		}

		saveIndexPhrase(currentPhrase);
  }

  public void showPhrase() {
		StartCoroutine(showCurrentPhrase());
  }

  private void OnEnable() {
    labelCommics.showLabel(string.Empty);
  }

	private IEnumerator showCurrentPhrase() {
		// Reset lets the single cached wait be reused for every phrase.
		waitSec.Reset();
		yield return waitSec;

		labelCommics.showLabel(GetPhrase());
	}
}
