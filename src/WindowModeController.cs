/*
 * Toggles between full screen and windowed mode on either the left or the right command while the
 * object is enabled, and plays its sound at the sound volume when an audio source exists.
 */
using Controls;
using UnityEngine;
using UnityEngine.UI;
using Utils.Delegates;

public class WindowModeController : MonoBehaviour {
    [SerializeField] private Text label;
    private AudioSource audioSource;

    private void Awake()
    {
        this.audioSource = this.gameObject.GetComponent<AudioSource>();
        if (this.audioSource != null)
        {
            this.audioSource.playOnAwake = false;
            this.audioSource.loop = false;
        }
    }

    private void OnEnable()
    {
        ControlManager.AddListener(ControlManager.CommandType.left, ChangeState);
        // Both directions call the same toggle, since there are only two modes.
        ControlManager.AddListener(ControlManager.CommandType.right, ChangeState);
    }

    private void OnDisable()
    {
        ControlManager.RemoveListener(ControlManager.CommandType.left, ChangeState);
        ControlManager.RemoveListener(ControlManager.CommandType.right, ChangeState);
    }

    public void ChangeState () {
        // Only the fullscreen flag changes; the resolution stays as it is.
        Screen.fullScreen = !Screen.fullScreen;
        this.PlaySound();
    }

    private void PlaySound()
    {
        if (this.audioSource != null)
        {
            VolumeManager.InitLevelVolume(this.audioSource, VolumeManager.TypeVolume.SOUND);
            this.audioSource.Play();
        }
    }
}
