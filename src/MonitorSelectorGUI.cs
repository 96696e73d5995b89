/*
 * Lets the player choose the display with the left and right commands. The chosen index is saved
 * under the UnitySelectMonitor PlayerPrefs key, the screen is resized to that display's system
 * resolution, and the label shows the index counted from one. With only one display the arrow
 * images are greyed out and both commands do nothing.
 */
using Controls;
using UnityEngine;
using UnityEngine.UI;

public class MonitorSelectorGUI : MonoBehaviour
{
    [SerializeField]
    AudioSource audioSource;

    [SerializeField]
    Image[] images;

    [SerializeField]
    Color colorDeactivated;

    [SerializeField]
    Color colorDefault;

    [SerializeField]
    Text textCurrentMonitor;

    int numMonitors
    {
        get
        {
            return Display.displays.Length;
        }
    }

    int currentMonitor
    {
        get
        {
            return PlayerPrefs.GetInt("UnitySelectMonitor", 0);
        }
    }

    void Awake()
    {
        // Any AudioSource set in the Inspector is replaced by the one on this object, or by null
        // if there is none.
        audioSource = gameObject.GetComponent<AudioSource>();
        if(audioSource != null)
        {
            audioSource.playOnAwake = false;
            audioSource.loop = false;
        }
    }

    void OnEnable()
    {
        ControlManager.AddListener(ControlManager.CommandType.left, lastMonitor);
        ControlManager.AddListener(ControlManager.CommandType.right, nextMonitor);

        updateSkin();
    }

    void updateSkin()
    {
        Color color = (numMonitors > 1) ? colorDefault : colorDeactivated;

        foreach(Image image in images)
        {
            image.color = color;
        }
    }

    void updateLabelMonitor()
    {
        // The saved index is zero-based, so index 0 is shown as 1.
        textCurrentMonitor.text = (currentMonitor + 1).ToString();
    }

    void OnDisable()
    {
        ControlManager.RemoveListener(ControlManager.CommandType.left, lastMonitor);
        ControlManager.RemoveListener(ControlManager.CommandType.right, nextMonitor);
    }

    public void lastMonitor()
    {
        if(numMonitors < 2)
        {
            return;
        }

        int monitorIndex = currentMonitor;
        // A saved index past the displays now present also goes to the last one.
        if (--monitorIndex < 0 || monitorIndex >= numMonitors)
        {
            // With 3 displays, a saved 0 steps to -1 and wraps round to 2.
            monitorIndex = numMonitors - 1;
        }
        setMonitor(monitorIndex);
    }

    public void nextMonitor()
    {
        if (numMonitors < 2)
        {
            return;
        }

        int monitorIndex = currentMonitor;
        // With 3 displays, a saved 2 becomes 3 and wraps to 0; a stale index of 7 also restarts at
        // 0.
        if (++monitorIndex >= numMonitors)
        {
            monitorIndex = 0;
        }
        setMonitor(monitorIndex);
    }

    void setMonitor(int indexMonitor)
    {
        playSound();

        PlayerPrefs.SetInt("UnitySelectMonitor", indexMonitor);

        Display display = Display.displays[indexMonitor];
        int width = display.systemWidth;
        int height = display.systemHeight;

        // Keeps the current fullscreen flag and changes only the resolution.
        Screen.SetResolution(width, height, Screen.fullScreen);

        updateLabelMonitor();
    }

    void playSound()
    {
        if (audioSource != null)
        {
            VolumeManager.InitLevelVolume(audioSource, VolumeManager.TypeVolume.SOUND);
            audioSource.Play();
        }        
    }
}
