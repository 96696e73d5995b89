/*
 * Plays the shared GUI button sound whenever the Button on this same object is clicked.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonAudio : MonoBehaviour
{
    void Start()
    {
        Button button = gameObject.GetComponent<Button>();
        button.onClick.AddListener(playSound);
    }

    void playSound()
    {
        GuiAudio.Button();
    }
}
