using UnityEngine;
using System.Collections;

/// <summary>
/// Cycles textures on one mesh, by timer or by calls to nextTexture.
/// </summary>
public class TvSlider : MonoBehaviour {
    [SerializeField] private MeshRenderer meshRander;
    [SerializeField] private Texture[] textures;
	private int currentTexture = 0;

    // Кадрирование =)
    [SerializeField] private bool autoChange = false;    //  Автоматически кадрировать готовые изображения?
    [SerializeField] private float delayChange = 1;  //  Задержка кадрирования

	private void Start () {
        // Shows frame 0 at once; with autoChange the first switch comes after delayChange.
        updateTexture();    //  Сразу показываем кадр
        if (autoChange) {
            StartCoroutine(AutoChange());
        }
    }

    //  Автоматическая смена кадров
    private IEnumerator AutoChange () {
        var wait = new WaitForSecondsRealtime(delayChange);
        // The loop stops when the coroutine is stopped with the object, not by this check.
        while (this.gameObject != null) {
            // The same wait object is reused, so it must be reset before each yield.
            wait.Reset();
            yield return wait;
            nextTexture();
        }
    }

    //  Кнопка для показа по тапу, паре тапов...
    public void nextTexture () {
        // Wraps to 0 after the last texture, e.g. with 3 textures the order is 0,1,2,0.
        if (++currentTexture >= textures.Length) {
            currentTexture = 0;
        }
        updateTexture();
    }

    //  Обновить кадр
    private void updateTexture () {
        // Accessing material makes a per-renderer copy, so other objects sharing the material keep
        // their texture.
        meshRander.material.mainTexture = textures[currentTexture];
    }
}
