/*
 * Looks up localized text by integer id from per-language tables, choosing the language on the
 * first lookup from a saved preference or the device language. GetPhrase calls InitPhrases once,
 * which goes through SetLanguage to fill the shared Phrases table. SetNewLanguage saves a new
 * choice, swaps the table and dispatches an update event so listeners can refresh.
 */
using System.Collections.Generic;
using UnityEngine;

public class Phrase
{
	public const string LANGUAGE = "language";
	public const string UPDATE_LANGUAGE = "updateLanguage";
	public const int RECORD = 161;

	/// <summary>
	/// Belarusian and Ukrainian share the Russian table; any language not listed here falls back to
	/// English.
	/// </summary>
	private static Dictionary<SystemLanguage, Dictionary<int, string>> AllLanguages = 
		new Dictionary<SystemLanguage, Dictionary<int, string>>
		{
			{ SystemLanguage.English, Localistaion.En.GetPhrases() }, 
			{ SystemLanguage.Russian, Localistaion.Ru.GetPhrases() }, 
			{ SystemLanguage.Belarusian, Localistaion.Ru.GetPhrases() }, 
			{ SystemLanguage.Ukrainian, Localistaion.Ru.GetPhrases() }, 
			{ SystemLanguage.Arabic, Localistaion.Arabic.GetPhrases() }, 
			{ SystemLanguage.Chinese, Localistaion.Chines.GetPhrases() }, 
			{ SystemLanguage.German, Localistaion.Deutsch.GetPhrases() }, 
			{ SystemLanguage.Spanish, Localistaion.Spanish.GetPhrases() }, 
			{ SystemLanguage.French, Localistaion.French.GetPhrases() }, 
			{ SystemLanguage.Italian, Localistaion.Italian.GetPhrases() }, 
			{ SystemLanguage.Korean, Localistaion.Korean.GetPhrases() }, 
			{ SystemLanguage.Turkish, Localistaion.Turkish.GetPhrases() }, 
		};

	private static Dictionary<int, string> Phrases = null;
	public static SystemLanguage Language;
	
	public static string GetPhrase(int id)
	{
		try {
			if(Phrases == null)
			{
				InitPhrases();
			}

			// Missing or null entries fall back to English; an id absent there too throws, and the
			// catch turns that into an empty string.
			if(!Phrases.ContainsKey(id) || Phrases[id] == null) {
				return Localistaion.En.GetPhrases()[id];
			} else {
				return Phrases[id];
			}
		} catch (System.Exception) {
			
		}
		return string.Empty;
	
	}

	private static void InitPhrases()
	{
		// An unsaved preference defaults to the device language, stored as its enum value.
		int languageIndex = PlayerPrefs.GetInt(LANGUAGE, (int)Application.systemLanguage);
		if(!AllLanguages.ContainsKey((SystemLanguage)languageIndex)) {
			languageIndex = (int)SystemLanguage.English;
		}
		SetLanguage((SystemLanguage)languageIndex);
	}

	private static void SetLanguage(SystemLanguage _language)
	{
		Language = _language;
		if(!AllLanguages.ContainsKey(Language)) {
			Language = SystemLanguage.English;
		}
		Phrases = AllLanguages[Language];
	}

	public static void SetNewLanguage(SystemLanguage _language)
	{
		PlayerPrefs.SetInt(LANGUAGE, (int)_language);
		PlayerPrefs.Save();
		SetLanguage(_language);
		EventManager.DispatchEvent(UPDATE_LANGUAGE);
	}

}
