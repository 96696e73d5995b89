/*
 * Shows a level's tutorial messages once, for Normal-mode levels listed in the constructor's
 * table. Awake destroys the object for any other mode, for an unlisted level, or when the messages
 * are already marked shown. Otherwise the phrases appear 0.2 s after Start, or when a craft window
 * closes if one was open then, and a PlayerPrefs flag stops them from showing again.
 */
using UnityEngine;
using System.Collections;
using Utils;
using System.Collections.Generic;
using Utils.Delegates;

public class TutorialController : MonoBehaviour
{
    /// <summary>
    /// Maps a level number to the phrase ids shown together, in array order, for that level.
    /// </summary>
    private Dictionary<int, int[]> MESSAGES = new Dictionary<int, int[]>();

    private int[] msgs;

    private bool showMessage = false;

    private const string TUTORIAL = "TUTORIAL_MESSAGES";

    public TutorialController()
    {
        this.MESSAGES.Add(1, new[] { 202, 203 });
        this.MESSAGES.Add(6, new[] { 204 });
        this.MESSAGES.Add(7, new[] { 205 });
        this.MESSAGES.Add(8, new[] { 206 });
        this.MESSAGES.Add(9, new[] { 209 });
        this.MESSAGES.Add(25, new[] { 212 });
        this.MESSAGES.Add(26, new[] { 213 });
        this.MESSAGES.Add(30, new[] { 211 });
        this.MESSAGES.Add(31, new[] { 208, 210 });
        this.MESSAGES.Add(48, new[] { 214 });
        this.MESSAGES.Add(49, new[] { 215 });
        this.MESSAGES.Add(64, new[] { 216 });
        this.MESSAGES.Add(65, new[] { 217, 218 });
        this.MESSAGES.Add(82, new[] { 219, 220 });
        this.MESSAGES.Add(83, new[] { 222 });
        this.MESSAGES.Add(100, new[] { 223 });
    }

    private void Awake()
    {
        if (!LevelManager.CurrentType.Equals("Normal"))
        {
            Destroy(this.gameObject);
            return;
        }

        if (!this.Showed && MESSAGES.ContainsKey(LevelManager.CurrentLevel))
        {
            this.msgs = MESSAGES[LevelManager.CurrentLevel];
        }

        if (this.msgs == null)
        {
            Destroy(this.gameObject);
            return;
        }
        // This listener gives a second chance when a craft window was open at Start.
        EventManager.AddEventListener("WindowCraftEVENT_CLOSE", ShowMessage);

    }

    void OnDestroy()
    {
        EventManager.RemoveEventListener("WindowCraftEVENT_CLOSE", ShowMessage);
    }

    private IEnumerator Start()
    {
        yield return new WaitForSeconds(0.2f);
        this.ShowMessage();
    }

    private void ShowMessage()
    {
        // An open craft window defers the messages; msgs being null means they were already shown.
        if (WindowCraft.Opened || this.msgs == null)
            return;

        var phrases = new string[this.msgs.Length];
        for (int i = 0; i < this.msgs.Length; i++)
        {
            phrases[i] = Phrase.GetPhrase(this.msgs[i]);
        }

        WindowMessage.ShowMessages(phrases);
        this.SetStateShowed();
        // Shown once: a later close of a craft window shows nothing.
        this.msgs = null;
    }

    private void SetStateShowed()
    {
        PlayerPrefs.SetInt(this.GetKey(), 1);
        PlayerPrefs.Save();
    }

    public bool Showed
    {
        get
        {
            // Any nonzero stored value counts as shown.
            return PlayerPrefs.GetInt(this.GetKey(), 0) != 0;
        }
    }

    private string GetKey()
    {
        // Example: level 7 in Normal mode gives the key TUTORIAL_MESSAGES7Normal.
        return TUTORIAL + LevelManager.CurrentLevel + LevelManager.CurrentType;
    }
}
