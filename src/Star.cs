/*
 * One rating star with enabled, disabled and optional unlocked looks. Awake adds its own
 * non-looping AudioSource. enable shows the enabled look and plays the clip at the sound volume.
 * Particles turn on only if unlockState was not called earlier; once set, unlockBefore stays true.
 */
using UnityEngine;
using Utils;

public class Star : MonoBehaviour {
	[SerializeField] private GameObject enabledGO;
	[SerializeField] private GameObject unlockedGO;
	[SerializeField] private GameObject disabledGO;
    [SerializeField] private GameObject particles;

    [SerializeField] private AudioClip audio;
	private AudioSource audioSource;


	public void enable() {
		enabledGO.SetActive (true);
		disabledGO.SetActive (false);
		if(unlockedGO != null) {
			unlockedGO.SetActive(false);
		}

        // Before Awake has created the source, enable changes only the visuals, with no sound or
        // particles.
        if (audioSource == null) { return; }

		audioSource.clip = audio;
		// Volume is read again before each play, so the current sound setting applies.
		VolumeManager.InitLevelVolume (audioSource, VolumeManager.TypeVolume.SOUND);
		audioSource.Play ();

        if (particles != null) {
            // A star already shown unlocked lights up without particles.
            particles.SetActive( ! unlockBefore);
        }
    }

	public void disable() {
		enabledGO.SetActive (false);
        if(unlockedGO != null) {
			unlockedGO.SetActive(false);
		}
		disabledGO.SetActive (true);
	}

	private bool unlockBefore;
	public void unlockState() {
		// Without an unlocked object nothing changes, and unlockBefore stays false.
		if (unlockedGO == null) { return; }
		unlockBefore = true;
		unlockedGO.SetActive(true);
		enabledGO.SetActive(false);
		disabledGO.SetActive(false);
	}

	public bool isUnlockStateBefore {get {return unlockBefore;}}

	void Awake() {
		audioSource = gameObject.AddComponent<AudioSource>();
		audioSource.playOnAwake = false;
		audioSource.loop = false;
		VolumeManager.InitLevelVolume (audioSource, VolumeManager.TypeVolume.SOUND);
	}
}
