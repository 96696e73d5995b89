/*
 * Shows a single persistent popup for an achievement. The static Show forwards to the one instance
 * that survived Awake, which fills the name and description text, activates itself, loads the icon
 * asynchronously and fires the show trigger. Copies created later destroy themselves in Awake, and
 * Show does nothing before any instance has woken.
 */
using UnityEngine;
using UnityEngine.UI;
using AchievementsGame;
using System.Collections;

public class HintAchievements : MonoBehaviour {
    static HintAchievements instance;
    Animator animator;
    [SerializeField]Text nameText;
    [SerializeField]Text descriptionText;
    [SerializeField]Image icon;

    void Awake () {
        if (instance != null) {
            Destroy(gameObject);
            return;
        }
        instance = this;
        DontDestroyOnLoad(gameObject);
        animator = GetComponent<Animator>();
    }

    public static void Show (string idAchievement) {
        if (instance == null) {
            return;
        }
        instance.show (idAchievement);
    }

    void show (string idAchievement) {
        // These defaults stay on screen if GetNameAndDescription leaves the ref values untouched.
        string name="Achievement";
        string description="Description Achievement";
        AchievementsData.GetNameAndDescription (idAchievement, ref name, ref description);
        nameText.text=name;
        descriptionText.text=description;
        gameObject.SetActive(true);
        StartCoroutine(InitIcon(idAchievement));
        startAnimateShow ();
    }

    void hide () {
        gameObject.SetActive (false);
    }

    IEnumerator InitIcon (string idAchievement) {
        // The icon is looked up by achievement id under GUI/Achievements; if nothing loads as a
        // Sprite there, the cast yields null.
        ResourceRequest resourceRequest = Resources.LoadAsync<Sprite>("GUI/Achievements/"+idAchievement);
        yield return resourceRequest;
        icon.overrideSprite=resourceRequest.asset as Sprite;
    }

    void startAnimateShow () {
        animator.enabled=true;
        animator.SetTrigger("show");
    }
}
