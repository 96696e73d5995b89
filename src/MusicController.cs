/*
 * Loads tracks by name from the Resources folder under "Music/" and passes each loaded clip to
 * MusicPlayer. Playback starts on Start, on a later enable, or on a "startGame" event, depending
 * on typeStart. Each play goes startMusic → playMusic → LoadAudioClip coroutine, and completeTrack
 * repeats the cycle only when loop is set. An optional MusicTrackReminder on the same object is
 * given each played index and supplies a start index, so playback resumes after the last saved
 * track. With singletone set, a static dictionary keyed by id keeps one controller per id alive
 * across scene loads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class MusicController : MonoBehaviour
{
    public enum TypeStartMusic { awake, startGame, onEnable }
    
    [SerializeField]
    private string idMusicController = "NoId"; // Генерируйте уникальное имя для каждого контролёра или он не будет работать    
    [SerializeField]
    private TypeStartMusic typeStart;
    [SerializeField] // Название конкретных треков
    private string[] audioClips;
    [SerializeField] // Происполнители и названия треков
    private string[] artistsAndName;
    [SerializeField] // Повторять ли треки
    private bool loop;
    
    public bool isTempMusic;
    public bool singletone;
    /// <summary>
    /// Skips the first OnEnable, which Unity runs before Start, so onEnable-type controllers start
    /// only when re-enabled.
    /// </summary>
    private bool firstEnable;
    int currentTrack = 0; // Номер текущего трека исполнителей и названия треков
    private MusicTrackReminder musicTrackReminder; // Компонент для запоминания трека между сессиями
    
    private static Dictionary<string, MusicController> SingltonesControllers = new Dictionary<string, MusicController>();

    public AudioClip currClip;

    private void Awake()
    {
        if (singletone)
        {
            // A later controller whose id is already registered destroys its whole GameObject and
            // skips the reminder setup.
            if (SingltonesControllers.ContainsKey(getId()))
            {
                    Destroy(this.gameObject);
           			return;
            }
            DontDestroyOnLoad(this.gameObject);
            SingltonesControllers.Add(getId(), this);
        }
        musicTrackReminder = gameObject.GetComponent<MusicTrackReminder>();
        if (musicTrackReminder != null)
        {
            musicTrackReminder.init(this);
        }
    }

    void Start ()
    {
        if (idMusicController.Equals("NoId")){ idMusicController = gameObject.name; }

        if (typeStart.Equals(TypeStartMusic.awake))
            startMusic();
    }

    void OnEnable()
    {
        if (!firstEnable)
        {
            firstEnable = true;
            return;
        }
        if (idMusicController.Equals("NoId")){ idMusicController = gameObject.name; }

        if (typeStart.Equals(TypeStartMusic.onEnable))
            startMusic();
    }
    
    public void addListenerStartGame()
    {
        // Removed first, so a second call does not start the music twice.
        EventManager.RemoveEventListener("startGame", startMusic);
        EventManager.AddEventListener("startGame", startMusic);
    }

    void OnDestroy()
    {
        EventManager.RemoveEventListener("startGame", startMusic);
    }

    public bool emptyNames
    {
        get
        {
            return artistsAndName.Length==0;
        }
    }
    

    public string nameSong
    {
        get
        {
            return emptyNames ? string.Empty:artistsAndName[currentTrack];
        }
    }

    public string getId()
    {
    	return idMusicController;
    }

    public void setNextIndexTrack(int index)
    {
        currentTrack = index;
        // Moves to the track after the given one, wrapping around: with 3 clips, index 2 gives 3,
        // which wraps to 0.
        if ((currentTrack = currentTrack + 1) >= audioClips.Length) currentTrack = 0;
    }
    
    void startMusic()
    {
        // The saved index is applied only when MusicPlayer reports nothing playing; otherwise the
        // current track plays unchanged.
        if (musicTrackReminder != null && !MusicPlayer.isPlaying)
        {
            setNextIndexTrack(musicTrackReminder.indexTrack);
        }

        playMusic();
    }
    
    IEnumerator LoadAudioClip()
    {
        var resourceRequest = Resources.LoadAsync("Music/" + audioClips[currentTrack], typeof(AudioClip));
        yield return resourceRequest;
        while (!resourceRequest.isDone)
            yield return 0;
        currClip = resourceRequest.asset as AudioClip;

        MusicPlayer.Play(this, currClip);
    }

    public void completeTrack()
    {
        // Without loop, playback stops after one track.
        if (!loop) return;

        if ((currentTrack = currentTrack + 1) >= audioClips.Length)
        {
            currentTrack = 0;
        }

        playMusic();
    }

    void playMusic()
    {
        if (musicTrackReminder != null)
        {
            // The index is saved before loading starts, so the reminder has it even while the clip
            // is still loading.
            musicTrackReminder.SaveCurrentIndex(currentTrack);
        }
        
        StartCoroutine(LoadAudioClip());
    }
}
