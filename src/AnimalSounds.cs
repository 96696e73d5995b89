/*
 * After the startGame event, plays a random clip from audioClips on its own AudioSource every 30
 * to 90 seconds of scaled time, for as long as the object exists; the listener is removed in
 * OnDestroy.
 */
using System.Collections;
using UnityEngine;

public class AnimalSounds : MonoBehaviour {
    public AudioClip[] audioClips;

    private AudioSource audioSource;

    void Awake()
    {
        initSource();
    }

    void initSource() {
        audioSource = gameObject.AddComponent<AudioSource>();
        audioSource.playOnAwake = false;
        audioSource.loop = false;
        VolumeManager.InitLevelVolume(audioSource,VolumeManager.TypeVolume.SOUND);
        EventManager.AddEventListener("startGame", soundEnable);
    }

    void OnDestroy() {
        EventManager.RemoveEventListener("startGame", soundEnable);
    }

    void soundEnable() {
        StartCoroutine(playSound());
    }

    IEnumerator playSound() {
        while (gameObject) {
            yield return new WaitForSeconds(Random.Range(30f, 90f));
            audioSource.clip = audioClips[Random.Range(0, audioClips.Length)];
            // Volume is read again before each play so setting changes apply.
            VolumeManager.InitLevelVolume(audioSource,VolumeManager.TypeVolume.SOUND);
            audioSource.Play();
        }
    }
}
