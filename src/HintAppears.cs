/*
 * Shows a hint label on Normal levels whose number has an entry in phrases, then removes it when
 * the startGame event fires. Hide saves the shown flag in PlayerPrefs, unsubscribes and destroys
 * the object. On other level types or unlisted levels, Awake calls it straight away.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class HintAppears : MonoBehaviour {

	Dictionary<int,int> phrases = new Dictionary<int,int>();
    const string HINT_ENERGY_APPEARS_SHOWED="HINT_APPEARS_SHOWED";

    [SerializeField]Text label;

    void Awake () {
        if(LevelManager.CurrentType!="Normal") {
            Hide();
            return;
        }
        // No level has a hint in phrases yet, so on any level the hint hides at once.
        if(phrases.ContainsKey(LevelManager.CurrentLevel)) {
            Show();
        } else {
            Hide();
        }
    }

    void Show () {
        EventManager.AddEventListener("startGame", Hide);
        label.text=Phrase.GetPhrase(phrases[LevelManager.CurrentLevel]);
    }
    void Hide () {
        SaveStateShow();
        EventManager.RemoveEventListener("startGame", Hide);
        Destroy(gameObject);
    }

    /// <summary>
    /// Unsubscribes here too, because the object can be disabled without Hide running.
    /// </summary>
    void OnDisable () {
        EventManager.RemoveEventListener("startGame", Hide);
    }
    
    bool Showed{get{return PlayerPrefs.GetInt(HINT_ENERGY_APPEARS_SHOWED)==1;}}

    void SaveStateShow(){
        PlayerPrefs.SetInt(HINT_ENERGY_APPEARS_SHOWED, 1);
        PlayerPrefs.Save();
    }
}
