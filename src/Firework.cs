/*
 * Plays one firework burst with sound each time the object is enabled after the first; the first
 * enable only switches it off.
 */
using UnityEngine;

public class Firework : MonoBehaviour {
	private ParticleEmitter emitter;
    private AudioSource audioSource;
	private bool firstLaunch = true; //  первый запуск блокируется

	private void Awake () {
		emitter = gameObject.GetComponent<ParticleEmitter>();
        audioSource = gameObject.GetComponent<AudioSource>();
    }

	private void OnEnable () {
		if (firstLaunch) {
			firstLaunch = false;
			disable();
		} else {
            //  воспроизводим звук
            VolumeManager.InitLevelVolume(audioSource, VolumeManager.TypeVolume.SOUND);
            audioSource.Play();
            // Switches off one second before the longest particle lifetime ends.
            Invoke("disable", emitter.maxEnergy - 1f);
		}
	}

	private void disable () {
		gameObject.SetActive(false);
	}
}
