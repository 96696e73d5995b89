/*
 * Sets the Text on this object to phrase idPhrase on each enable, and again whenever
 * Phrase.UPDATE_LANGUAGE fires. Unless initFont is off or one already exists, it first adds a
 * LabelFontIniter.
 */
using UnityEngine;
using UnityEngine.UI;

public class LabelTranslator : MonoBehaviour {

	[SerializeField] private int idPhrase;
  [SerializeField] private bool initFont = true;

	void Awake() {
    // The null check keeps a second font component off objects that already have one.
    if (initFont && GetComponent<LabelFontIniter>() == null) {
      gameObject.AddComponent<LabelFontIniter>();
    }
    // A change of language rewrites the text at once, shown or not.
    EventManager.AddEventListener(Phrase.UPDATE_LANGUAGE, OnEnable);
	}

	void OnDestroy() {
		// Removing the listener stops the event from calling a destroyed component.
		EventManager.RemoveEventListener(Phrase.UPDATE_LANGUAGE, OnEnable);
	}

	void OnEnable() {
		string phrase = Phrase.GetPhrase(idPhrase);
		gameObject.GetComponent<Text>().text = phrase;
	}
}
