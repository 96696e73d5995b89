/*
 * Switches a control between a normal image and a tapped image. Only one is shown at a time, and
 * the shown one's alpha is forced to fully opaque.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonOnlySelectState : MonoBehaviour
{

    [SerializeField]
    Image normalState;

    [SerializeField]
    Image tapState;

    void Awake()
    {

    }

    public void ResetState()
    {
        UnTap();
        SetAlphaState(1f, tapState);
        SetAlphaState(1f, normalState);
    }


    public void Tap()
    {
        normalState.gameObject.SetActive(false);
        tapState.gameObject.SetActive(true);

        SetAlphaState(1f, tapState);
    }

    public void UnTap()
    {
        normalState.gameObject.SetActive(true);
        tapState.gameObject.SetActive(false);

        SetAlphaState(1f, normalState);
    }

    /// <summary>
    /// Only alpha changes; the RGB of the image colour is kept.
    /// </summary>
    void SetAlphaState(float alpha, Image image)
    {
        Color color = image.color;
        color.a = alpha;
        image.color = color;
    }
}
