using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Freezes the current screen into the preview image.
/// </summary>
public class ScreenShotShowed : MonoBehaviour
{
    [SerializeField]
    Image image;

    public void show()
    {
        gameObject.SetActive(true);
        StartCoroutine(setScreenshot());
    }

    IEnumerator setScreenshot()
    {
        // Pixels are read only once the frame is fully drawn.
        yield return new WaitForEndOfFrame();

        int width = Screen.width;
        int height = Screen.height;

        // Makes a new texture and sprite each time, sized to the screen at that moment; the
        // previous pair is freed first.
        if (image.overrideSprite != null)
        {
            Destroy(image.overrideSprite.texture);
            Destroy(image.overrideSprite);
        }
        Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);
        tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
        tex.Apply();

        image.overrideSprite = Sprite.Create(tex, new Rect(0f, 0f, tex.width, tex.height), Vector2.zero);
    }
}
