/*
 * Language button: a click sets its language, and its selected or unselected icon shows whether
 * that language is the current one.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Utils.GUI
{
    public class ButtonSelectLanguage : MonoBehaviour
    {
        public SystemLanguage language;

        [SerializeField]
        GameObject iconLanguage;

        [SerializeField]
        GameObject iconLanguageUnselect;

        void Awake()
        {
            Button button = GetComponent<Button>();
            button.onClick.AddListener(setLanguage);

            updateState();
        }

        void OnEnable()
        {
            // The icons are refreshed on enable too, because language changes made while the
            // button was disabled are not heard by the listener.
            updateState();
            EventManager.AddEventListener("updateLanguage", updateState);
        }

        void OnDisable()
        {
            EventManager.RemoveEventListener("updateLanguage", updateState);
        }

        void setLanguage()
        {
            Phrase.SetNewLanguage(language);
        }

        void updateState()
        {
            bool state = language.Equals(Phrase.Language);

            iconLanguage.SetActive(state);
            iconLanguageUnselect.SetActive(!state);
        }
    }
}
