/*
 * Lets the player step through the distinct screen sizes with the left and right commands. Each
 * step applies the size, saves its width and height to PlayerPrefs and refreshes the label from
 * those saved values. Awake builds the size list and then finds the index of the saved size, so
 * stepping continues from it. The static first-launch method applies the primary display's size
 * once, in full screen.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using Controls;
using Utils.Delegates;

public class ScreenResolutionsController : MonoBehaviour {

    /// <summary>
    /// This stays -1 when the saved size is not in the list; a right step then goes to index 0 and
    /// a left step wraps to the last index.
    /// </summary>
    private int currentRes = -1;
    [SerializeField] private Text labelResolution;
    private Resolution[] resolutions;
    [SerializeField] private AudioSource audioSource;

    private void Awake () {
        this.resolutions = this.GetAvailableRes();

        this.audioSource = this.gameObject.GetComponent<AudioSource>();
        if (this.audioSource != null) {
            this.audioSource.playOnAwake = false;
            this.audioSource.loop = false;
        }
        this.UpdateLabel();
        this.FindCurrentIndex();
    }

    private void FindCurrentIndex () {
        // With nothing saved, the current resolution is the size to look for.
        var savedWidth = PlayerPrefs.GetInt("ResolutionWidth", Screen.currentResolution.width);
        var savedHeight = PlayerPrefs.GetInt("ResolutionHeight", Screen.currentResolution.height);
        for (var i = 0; i < this.resolutions.Length; i++) {
            if (this.resolutions[i].height == savedHeight && this.resolutions[i].width == savedWidth) {
                this.currentRes = i;
                break;
            }
        }
    }

    public static void SetFirstLaunchResolution () {
        // The flag defaults to 1, so this runs on the first launch only and then stores 0.
        if (PlayerPrefs.GetInt ("FirstLaunchResolution", 1) == 1) {
            var width = 1920;
            var height = 1080;
            // If reading the display throws, the 1920x1080 values stay.
            try {
                var monitor = Display.displays[0];
                width = monitor.systemWidth;
                height = monitor.systemHeight;
            } catch (System.Exception) {
            }
            PlayerPrefs.SetInt ("ResolutionWidth", width);
            PlayerPrefs.SetInt ("ResolutionHeight", height);
            Screen.fullScreen = true;
            Screen.SetResolution (width, height, Screen.fullScreen);
            
            PlayerPrefs.SetInt ("FirstLaunchResolution", 0);
            PlayerPrefs.Save ();
        }
    }

    public void LastResolutions () {
        // Example with four sizes: from index 0, subtracting gives -1, which wraps to 3.
        if ((this.currentRes -= 1) < 0) {
            this.currentRes = this.resolutions.Length - 1;
        }

        this.SetResolutions();
    }

    public void NextResolutions () {
        // Example with four sizes: from index 3, adding gives 4, which is above the last index 3,
        // so it wraps to 0.
        if ((this.currentRes += 1) > this.resolutions.Length - 1) {
            this.currentRes = 0;
        }

        this.SetResolutions();
    }

    private void SetResolutions () {
        var resolution = this.resolutions[this.currentRes];
        Screen.SetResolution(resolution.width, resolution.height, Screen.fullScreen);
        this.playSound();
        
        // The saved values must be written before UpdateLabel, which reads PlayerPrefs rather than
        // the screen.
        PlayerPrefs.SetInt("ResolutionWidth", resolution.width);
        PlayerPrefs.SetInt("ResolutionHeight", resolution.height);
        PlayerPrefs.Save();
        this.UpdateLabel();
    }

    private void OnEnable () {
        // Listeners exist only while the object is enabled, so commands change the size only while
        // this control is enabled.
        ControlManager.AddListener(ControlManager.CommandType.left, LastResolutions);
        ControlManager.AddListener(ControlManager.CommandType.right, NextResolutions);
    }

    private void OnDisable () {
        ControlManager.RemoveListener(ControlManager.CommandType.left, LastResolutions);
        ControlManager.RemoveListener(ControlManager.CommandType.right, NextResolutions);
    }

    private void playSound () {
        if (this.audioSource != null) {
            // The sound volume setting is applied to the source before each play.
            VolumeManager.InitLevelVolume(this.audioSource, VolumeManager.TypeVolume.SOUND);
            this.audioSource.Play();
        }
    }

    public void UpdateLabel () {
        this.labelResolution.text = PlayerPrefs.GetInt("ResolutionWidth", Screen.currentResolution.width) + "x" + PlayerPrefs.GetInt("ResolutionHeight", Screen.currentResolution.height);
    }

    /// <summary>
    /// Screen.resolutions can list the same size more than once, for example once per refresh rate.
    /// A size already listed is dropped, whatever its rate.
    /// </summary>
    private Resolution[] GetAvailableRes () {
        List<Resolution> allResolutions = new List<Resolution> ();
        // The first entry of each size is kept, and the order of Screen.resolutions is preserved.
        foreach (var resolution in Screen.resolutions) {
            if (allResolutions.Exists (r => r.width == resolution.width && r.height == resolution.height) == false)
                allResolutions.Add (resolution);
        }

        return allResolutions.ToArray ();
    }
}
