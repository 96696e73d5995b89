/*
 * Text bubble object that starts hidden and can be shown, hidden and given text.
 */
using UnityEngine;
using UnityEngine.UI;

public class CloudGameObject : MonoBehaviour
{
    [SerializeField]
    Text label;
    static Font font;

    void Awake()
    {
        Disable();
        // The font is loaded once and cached in a static field shared by every instance.
        if (font == null)
        {
            font = Resources.Load<Font>("Fonts/PixelMillennium");
        }
        label.font = font;
    }

    public void ShowText(string value)
    {
        label.text = value;
    }

    public void Enable()
    {
        gameObject.SetActive(true);
    }

    public void Disable()
    {
        gameObject.SetActive(false);
    }
}
