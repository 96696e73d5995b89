/*
 * Single persistent player for interface sounds: the first instance survives scene loads, later
 * copies destroy themselves, and static methods play clips through one AudioSource.
 */
using UnityEngine;

public class GuiAudio : MonoBehaviour
{
	public AudioSource audioSource;
	public AudioClip audioButton;
    public AudioClip audioLocked;
    public AudioClip audioCash;
    public AudioClip audioNoMoney;

    static GuiAudio instance;

    void Awake()
    {
        if (instance != null)
        {
            Destroy(gameObject);
            return;
        }
        DontDestroyOnLoad(gameObject);

        audioSource.playOnAwake = false;
        audioSource.loop = false;
        instance = this;

		VolumeManager.InitLevelVolume(audioSource, VolumeManager.TypeVolume.SOUND);
	}

    /// <summary>
    /// The static calls go through instance, so a GuiAudio must have run Awake first.
    /// </summary>
    public static void Button()
    {
        instance.play(instance.audioButton);
    }


    public static void Locked()
    {
        instance.play(instance.audioLocked);
    }

    public static void Cash()
    {
        instance.play(instance.audioCash);
    }

    public static void NoMoney()
    {
        instance.play(instance.audioNoMoney);
    }

    public static void LevelBlock()
    {

    }

    void play(AudioClip sound)
    {
        // A new request is dropped while a clip is still playing, so rapid clicks do not cut each
        // other off.
        if (audioSource.isPlaying)
        {
            return;
        }

        audioSource.clip = sound;
        
        // Volume is applied again before each play so that a changed sound level takes effect.
        VolumeManager.InitLevelVolume(audioSource, VolumeManager.TypeVolume.SOUND);
        audioSource.Play();
    }
}
