/*
 * Plays its sound whenever enabled. On contact with any of the listed tags it hides itself and
 * shows the shockwave, which is first moved under this object's parent so that hiding this object
 * does not hide it.
 */
using UnityEngine;

public class ShitAnimal : MonoBehaviour {
	[SerializeField]
	private GameObject shitBody;
	[SerializeField]
	private AudioSource audioSource;
	[SerializeField]
	private Shockwave shockwave;
    
	void OnEnable() {
		PlaySound ();
	}

	void PlaySound() {
		VolumeManager.InitLevelVolume (audioSource,VolumeManager.TypeVolume.SOUND);
		audioSource.Play ();
	}

	void OnTriggerEnter (Collider other) {
		switch (other.tag) {
			case "Rival":
			case "Explosion":
			case "BulletDroneGun":
			case "RivalGun":
			case "Laser":
			case "DestructibleDynamicalObj":
				ActivateShockWave ();
				break;
		}
	}

	public void ActivateShockWave() {
		gameObject.SetActive (false);
		shockwave.transform.parent = transform.parent;
		shockwave.gameObject.SetActive (true);
	}
}
