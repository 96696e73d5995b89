/*
 * Once Activate is called, the bomb counts down on screen and with sound, then explodes. Each
 * second it shows the remaining number, plays the matching clip and waits. At zero Explode hides
 * the body, shows the explosion, sends a camera-shake event and destroys the object three seconds
 * later.
 */
using UnityEngine;

public class BombWithTimer : MonoBehaviour
{
    [SerializeField]
    private GameObject body;
    [SerializeField]
    private GameObject explosion;
    [SerializeField]
    private TextMesh label;
    [SerializeField]
    private byte numSeconds = 3;
    [SerializeField]
    private AudioClip[] audioCounter;
    [SerializeField]
    private AudioSource audioSource;

    public void Activate()
    {
        // The object is activated before StartCoroutine because Unity cannot start a coroutine on
        // an inactive GameObject.
        gameObject.SetActive(true);
        StartCoroutine(CounterToExplode());
    }

    System.Collections.IEnumerator CounterToExplode()
    {
        byte sec = numSeconds;
        // One WaitForSeconds instance is reused for every one-second tick.
        WaitForSeconds wait = new WaitForSeconds(1);

        while (sec > 0)
        {
            label.text = sec.ToString();
            // The clip index is sec - 1, so audioCounter needs at least numSeconds clips. With 3
            // seconds, clips 2, 1 and 0 play in that order.
            audioSource.clip = audioCounter[sec - 1];
            VolumeManager.InitLevelVolume(audioSource, VolumeManager.TypeVolume.SOUND);
            audioSource.Play();
            yield return wait;
            sec--;
        }
        StartCoroutine(Explode());
    }

    System.Collections.IEnumerator Explode()
    {
        body.SetActive(false);
        explosion.SetActive(true);
        EventManager.DispatchEvent("cameraShake");
        yield return new WaitForSeconds(3);
        if (gameObject != null)
            Destroy(gameObject);
    }
}
