/*
 * Chooses the font for the Text on this object: the one loaded from Fonts/PixelCyr when
 * Phrase.Language is Russian, otherwise the one from Fonts/PixelMillennium. Both fonts are loaded
 * once into static fields shared by every instance, and each enable applies the choice again.
 */
using UnityEngine;
using UnityEngine.UI;

public class LabelFontIniter : MonoBehaviour {
	private static bool FontInited = false;

	private static Font CyrilicFont;
	private static Font NormalFont;

	private Text label;

	void Awake () {
    label = GetComponent<Text>();

    // Only the first instance loads the fonts; later instances reuse the static ones.
    if ( ! FontInited) {
        FontInit();
    }
	}

	private void FontInit() {
		CyrilicFont = Resources.Load<Font>("Fonts/PixelCyr");
		NormalFont = Resources.Load<Font>("Fonts/PixelMillennium");

		UpdateFont ();
		FontInited = true;
	}

	void OnEnable() {
		// The language can change between enables, so the font is chosen again each time.
		if (FontInited) {
			UpdateFont ();
		}
	}

	private void UpdateFont() {
		if (Phrase.Language == SystemLanguage.Russian) {
		label.font = CyrilicFont;
		} else {
		label.font = NormalFont;
		}
	}
}
