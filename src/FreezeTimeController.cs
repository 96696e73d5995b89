/*
 * Runs a slow-motion power-up. A use command sets a flag, and FixedUpdate then lowers
 * Time.timeScale step by step to a floor and starts a real-time countdown coroutine. When the
 * countdown ends, FixedUpdate raises the scale back to the platform cap. Further uses while active
 * extend the countdown, which every assigned FreezeTimeGUI shows. The static FreezeMode flag is
 * shared with other code such as PauseGame, and startGame and gameOver listeners enable the
 * command and reset the time scale.
 */
using UnityEngine;
using System.Collections;

public class FreezeTimeController : MonoBehaviour
{
    /// <summary>
    /// Seconds of slow motion granted per use; MULTIPLY_TIME also returns this value.
    /// </summary>
    public const int TIME_FREEZE = 10;
    public const float MIN_TIME_SCALE = 0.1f;
    /// <summary>
    /// How much timeScale changes per FixedUpdate tick, and also the factor that links
    /// fixedDeltaTime to timeScale in setTimeScale.
    /// </summary>
    public const float STEP_TIME_SCALE = 0.02f;
    public static bool FreezeMode = false;

    [SerializeField]
    private FreezeTimeGUI[] freezeTimeGUI;

    [SerializeField]
    private TimeController timeController;

    [SerializeField]
    public AudioClip audioSlowMoEnable, audioSlowMoDisable;

    private AudioSource audioSource;

    private bool slowedTime;//Замедление
    private bool boostTime;//Ускорение
    /// <summary>
    /// Seconds of slow motion left; the coroutine lowers it once per real second while the scale is
    /// above zero.
    /// </summary>
    private int curTimeToNormalState;
    /// <summary>
    /// Handle of the running countdown, or null when none is running, which lets FixedUpdate start
    /// at most one.
    /// </summary>
    private Coroutine normalState;
    private float timeScale;//Текущее timeScale

    public static float MULTIPLY_TIME
    {
        get
        {
            return TIME_FREEZE;
        }
    }

    void Awake()
    {
        EventManager.AddEventListener("startGame", activeUsingListener);
        EventManager.AddEventListener("gameOver", deactivateUsing);
        EventManager.AddEventListener("gameOver", normalTimeMode);

        // The AudioSource is added at runtime, so the scene needs no such component for the on and
        // off sounds.
        audioSource = gameObject.AddComponent<AudioSource>();
        audioSource.playOnAwake = false;
        audioSource.loop = false;
        VolumeManager.InitLevelVolume(audioSource, VolumeManager.TypeVolume.SOUND);
    }

    void activeUsingListener()
    {
        Controls.ControlManager.AddListener(Controls.ControlManager.CommandType.useFreezeTime, startFreezeTime);
    }

    void deactivateUsing()
    {
        Controls.ControlManager.RemoveListener(Controls.ControlManager.CommandType.useFreezeTime, startFreezeTime);
    }

    public bool slowedState
    {
        get { return slowedTime; }
    }

    public void startFreezeTime()
   {
        // A use is ignored before the run starts, outside play state, or while paused.
        if (!Game.Started || !Game.PlayState || PauseGame.Paused)
            return;

        if (FreezeMode)
        {
            // A negative remainder is set to zero before adding, so a use always grants at least
            // TIME_FREEZE seconds; for example, 3 seconds left becomes 13.
            if (curTimeToNormalState < 0)
                curTimeToNormalState = 0;
            
            curTimeToNormalState += TIME_FREEZE;
            foreach (FreezeTimeGUI freezeOfTime in freezeTimeGUI)
            {
                if (freezeOfTime != null)
                    freezeOfTime.updateInfo(curTimeToNormalState);
            }

            slowedTime = true;
            boostTime = false;
        }
        else
        {
            // On the first use the grant is a fresh TIME_FREEZE; FixedUpdate starts the countdown
            // later, once the scale reaches the floor.
            curTimeToNormalState = TIME_FREEZE;

            slowedTime = true;
            boostTime = false;

            FreezeMode = true;
        }
        foreach (FreezeTimeGUI freezeOfTime in freezeTimeGUI)
        {
            if (freezeOfTime != null)
                freezeOfTime.show();
        }

        // The enable sound plays on every use, including extensions.
        audioSource.clip = audioSlowMoEnable;
        VolumeManager.InitLevelVolume(audioSource, VolumeManager.TypeVolume.SOUND);
        audioSource.Play();
   }

    void normalTimeMode()
    {
        setTimeScale(1.0f);
    }

    IEnumerator calcTimeToNormalState()
    {
        WaitForSecondsRealtime wait = new WaitForSecondsRealtime(1.0f);
        WaitForSecondsRealtime wait05 = new WaitForSecondsRealtime(0.5f);

        // The loop runs while the remainder is zero or more, so a grant of 10 lasts 11 real
        // seconds (values 10 down to 0) and ends at -1.
        while (curTimeToNormalState >= 0)
        {
            // Outside play state the countdown holds, checking again every half second of real
            // time.
            if (!Game.PlayState)
            {
                wait05.Reset();
                yield return wait05;
                continue;
            }
            foreach (FreezeTimeGUI freezeOfTime in freezeTimeGUI)
            {
                if (freezeOfTime != null)
                    freezeOfTime.updateInfo(curTimeToNormalState);
            }

            wait.Reset();
            yield return wait;

            // Each real second of slow motion adds one second to the level timer, but not while
            // paused at time scale zero.
            if (timeController != null && Time.timeScale > 0)
                timeController.addSeconds(1);

            if (Time.timeScale > 0)
                curTimeToNormalState--;
        }

        foreach (FreezeTimeGUI freezeOfTime in freezeTimeGUI)
        {
            if (freezeOfTime != null)
                freezeOfTime.hide();
        }

        // Setting boostTime hands control to FixedUpdate, which raises the scale back up; clearing
        // normalState lets a later use start a new countdown.
        boostTime = true;
        FreezeMode = false;
        normalState = null;

        audioSource.clip = audioSlowMoDisable;
        VolumeManager.InitLevelVolume(audioSource, VolumeManager.TypeVolume.SOUND);
        audioSource.Play();
    }

    void setTimeScale(float timeScale)
    {
        // The scale is capped at the platform TIME_SCALE, so the 1.0 passed by normalTimeMode or
        // OnDestroy is lowered to that cap when the cap is smaller.
        if (timeScale > StateItemForPlatform.TIME_SCALE)
            timeScale = StateItemForPlatform.TIME_SCALE;

		Time.timeScale = timeScale;
		// fixedDeltaTime follows timeScale so physics steps keep their length in game time; for
		// example, a scale of 0.1 gives 0.002.
		Time.fixedDeltaTime = timeScale * STEP_TIME_SCALE;
    }

    void FixedUpdate()
    {
        // No ramping happens while paused at scale zero or outside play state.
        if(Time.timeScale == 0 || !Game.PlayState)
            return;

        if (slowedTime)
        {
            boostTime = false;
            // The step starts from the live Time.timeScale, so a value set elsewhere, such as by
            // PauseGame.Play, is carried on; from 1.0 the floor of 0.1 takes about 45 ticks.
            timeScale = Time.timeScale;
            timeScale -= STEP_TIME_SCALE;
            if (timeScale <= MIN_TIME_SCALE)
            {
                timeScale = MIN_TIME_SCALE;
                slowedTime = false;
            }
            setTimeScale(timeScale);

            // Sent after every scale step so listeners can react to the new scale.
            EventManager.DispatchEvent("update_velocity");

            // The countdown coroutine is started once the minimum is reached; a run still counting
            // goes on, so a second use keeps the part of the second already counted.
            if (timeScale == MIN_TIME_SCALE && normalState == null)
            {
                normalState = StartCoroutine(calcTimeToNormalState());
            }
        }
        else if (boostTime)
        {
            timeScale = Time.timeScale;
            timeScale += STEP_TIME_SCALE;
            if (timeScale >= StateItemForPlatform.TIME_SCALE)
            {
                timeScale = StateItemForPlatform.TIME_SCALE;
                boostTime = false;
            }
            setTimeScale(timeScale);

            EventManager.DispatchEvent("update_velocity");
        }
    }

    void OnDestroy()
    {
        EventManager.RemoveEventListener("startGame", activeUsingListener);
        EventManager.RemoveEventListener("gameOver", deactivateUsing);
        EventManager.RemoveEventListener("gameOver", normalTimeMode);

        // The shared static flag and the global time scale are reset so the next scene does not
        // start slowed.
        FreezeMode = false;
        setTimeScale(1.0f);

        deactivateUsing();
    }
}
