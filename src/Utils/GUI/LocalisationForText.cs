/*
 * Keeps a Text showing phrase idPhrase. It ensures the object has a LabelFontIniter, sets the text
 * on each enable, and updates it whenever Phrase.UPDATE_LANGUAGE fires until the object is
 * destroyed.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Utils.GUI {

	public class LocalisationForText : MonoBehaviour {

		public int idPhrase;
		private Text label;

		void Awake () {
			label = GetComponent<Text>();

			if (GetComponent<LabelFontIniter>() == null) {
				gameObject.AddComponent<LabelFontIniter>();
			}
			EventManager.AddEventListener(Phrase.UPDATE_LANGUAGE, updatePhrase);
		}

		void OnDestroy() {
			EventManager.RemoveEventListener(Phrase.UPDATE_LANGUAGE, updatePhrase);
		}

		void OnEnable() {
			updatePhrase();
		}

		/// <summary>
		/// Public, so other code can refresh the text directly.
		/// </summary>
		public void updatePhrase() {
			label.text = Phrase.GetPhrase(idPhrase);
		}
	}
}
