/*
 * Ties one volume channel to a segmented progress bar and three icons. Left and right commands
 * from ControlManager, subscribed only while enabled, step the bar. The bar calls back
 * updateVolume, passed in through init, which stores the level in VolumeManager and plays a
 * preview on the attached AudioSource. The "change_level_volume_any" event, subscribed from Awake
 * until OnDestroy, refreshes the bar and icons from VolumeManager.
 */
using UnityEngine;
using Controls;
using Utils.Delegates;
using MyGUI.Controllers;

public class VolumeControllerGUI : MonoBehaviour {

	[SerializeField]
	private VolumeManager.TypeVolume typeVolume;
	
	[SerializeField]
	private ProgressbarSegment progressbar;
	[SerializeField]
	private AudioSource audioSource;

	[SerializeField]
	private GameObject icoFullVolume;
	[SerializeField]
	private GameObject icoMiddleVolume;
	[SerializeField]
	private GameObject icoNoVolume;

	private void Awake() {
		// Replaces the serialized reference with the AudioSource on this GameObject, which leaves
		// it null when there is none here.
		audioSource = gameObject.GetComponent<AudioSource>();
		if(audioSource != null){
			audioSource.playOnAwake = false;
			audioSource.loop = false;
		}
		
		EventManager.AddEventListener ("change_level_volume_any", updateProgreesbar);
	}

	private void OnEnable() {
		ControlManager.AddListener(ControlManager.CommandType.left , minusVolume);
		ControlManager.AddListener(ControlManager.CommandType.right, plusVolume);

		updateProgreesbar();
	}

	public void init() {
		float volume = VolumeManager.GetVolume(typeVolume);
		progressbar.init(updateVolume, volume);
		updateIcons(volume);
	}

	private void updateProgreesbar() {
		float volume = VolumeManager.GetVolume(typeVolume);
		progressbar.SetProgress(volume);
		updateIcons(volume);
	}

	private void updateIcons(float volume) {
		// Above 0.6 shows full, exactly 0 shows none, anything else shows middle: 0.6 and 0.05
		// both show the middle icon.
		if(volume > 0.6f) {
			icoFullVolume.SetActive(true);
			icoMiddleVolume.SetActive(false);
			icoNoVolume.SetActive(false);
		} else if(volume == 0) {
			icoFullVolume.SetActive(false);
			icoMiddleVolume.SetActive(false);
			icoNoVolume.SetActive(true);
		} else {
			icoFullVolume.SetActive(false);
			icoMiddleVolume.SetActive(true);
			icoNoVolume.SetActive(false);
		}
	}
	
	private void updateVolume(float volume) {
		updateIcons(volume);

		VolumeManager.SetVolume (typeVolume, volume);
		
		if(audioSource != null) {
			// Applies the new channel level to the preview source before playing it.
			VolumeManager.InitLevelVolume(audioSource, typeVolume);
			audioSource.Play();
		}
	}

	private void OnDisable() {
		ControlManager.RemoveListener(ControlManager.CommandType.left, minusVolume);
		ControlManager.RemoveListener(ControlManager.CommandType.right, plusVolume);
	}

	private void OnDestroy() {
		EventManager.RemoveEventListener("change_level_volume_any", updateProgreesbar);
	}

	private void minusVolume() {
		// Commands that arrive while this object is inactive in the hierarchy leave the bar
		// unchanged.
		if(!gameObject.activeInHierarchy) {
			return;
		}
		
		progressbar.lastSegment();
	}
	
	private void plusVolume() {
		if(!gameObject.activeInHierarchy) {
			return;
		}
		
		progressbar.nextSegment();
	}
}
