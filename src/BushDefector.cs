/*
 * A walking animal that sleeps before every move. Each request for a next or previous point
 * cancels current work and starts Sleep. Sleep waits an extra delay the first time, shows the
 * sleep look, waits timeSleep, runs the base movement and switches to the walking look. A laugh
 * overrides the look: while laugh is set, the sleep and walk states only update goingNow, and
 * CompleteLaugh restores whichever state goingNow records. Audio is muted on pause and restored on
 * play through listeners added in Start and removed in OnDestroy.
 */
using UnityEngine;
using System.Collections;
using GameElements;

public class BushDefector : AnimalWalking
{
    [Header("ANIMATION")]
    [SerializeField]
    private Animator animator;

    [Header("AUDIO")]
    [SerializeField]
    private AudioSource audioB;
    [SerializeField]
    private AudioClip audioLaugh;

    [Header("RENDER AND MATERIALS")]
    [SerializeField]
    private MeshRenderer render;
    [SerializeField]
    private Material sleepMaterial;
    [SerializeField]
    private Material walkMaterial;
    [SerializeField]
    private Material smileMaterial;


    [Header("OTHER PARAMETERS")]
    [SerializeField]
    private float timeSleep;
    /// <summary>
    /// Records whether the animal was last put into the moving state, so CompleteLaugh knows which
    /// look to restore.
    /// </summary>
    private bool goingNow;
    /// <summary>
    /// Cleared only after the first-move wait finishes, so a Sleep cancelled during that wait
    /// repeats the delay next time.
    /// </summary>
    private bool firstMoving = true;
    [SerializeField]
    private float firstMovingDelay;
    private WaitForSeconds waitFirstMoving;
    private WaitForSeconds waitTimeSleep;
    private bool laugh;

    void Start()
    {
        waitFirstMoving = new WaitForSeconds(firstMovingDelay);
        waitTimeSleep = new WaitForSeconds(timeSleep);
        // The Animator stays off except during a laugh.
        animator.enabled = false;
        // Box's collision handlers match this tag and call selectLastPointAndGo, which here sends
        // the animal into Sleep(true).
        gameObject.tag = GameElementsList.NOT_DESCTRUCTIBLE_DYNAMICAL_OBJECT;
        EventManager.AddEventListener("startGame", StopAnimator);
        EventManager.AddEventListener(PauseGame.PAUSE, SoundOff);
        EventManager.AddEventListener(PauseGame.PLAY, SoundOn);
    }

    private void StopAnimator()
    {
        animalAnimator.stopAnimate();
        // A one-shot listener that removes itself after the first startGame event.
        EventManager.RemoveEventListener("startGame", StopAnimator);
    }

    void SoundOff()
    {
        audioB.volume = 0;
    }

    void SoundOn()
    {
        VolumeManager.InitLevelVolume(audioB, VolumeManager.TypeVolume.SOUND);
    }

    private void OnDestroy()
    {
        EventManager.RemoveEventListener(PauseGame.PAUSE, SoundOff);
        EventManager.RemoveEventListener(PauseGame.PLAY, SoundOn);
        EventManager.RemoveEventListener("startGame", StopAnimator);
    }

    public override void selectNextPointAndGo()
    {
        // Stopping coroutines here and on goingUtil cancels any pending Sleep and any walk in
        // progress, so only the latest request continues.
        StopAllCoroutines();
        goingUtil.StopAllCoroutines();
        StartCoroutine(Sleep(false));
    }

    public override void selectLastPointAndGo()
    {
        StopAllCoroutines();
        goingUtil.StopAllCoroutines();
        StartCoroutine(Sleep(true));
    }
    IEnumerator Sleep(bool lastPoint)
    {
        if (firstMoving)
        {
            yield return waitFirstMoving;
            firstMoving = false;
        }
        SetSleepState();

        yield return waitTimeSleep;
        // The base movement runs only after the full sleep wait. The walking look is applied right
        // after the base call starts the walk.
        if (lastPoint)
            base.selectLastPointAndGo();
        else
            base.selectNextPointAndGo();
        SetMovingState();
    }

    void SetSleepState()
    {
        goingNow = false;
        if (laugh)
            return;
        audioB.Stop();
        render.material = sleepMaterial;
        animalAnimator.stopAnimate();
    }

    void SetMovingState()
    {

        // Resets rotation to identity whenever walking resumes.
        transform.rotation = Quaternion.Euler(0, 0, 0);
        goingNow = true;
        if (laugh)
            return;
        render.material = walkMaterial;
        animalAnimator.startAnimate();
    }

    void PlaySound(AudioClip audioClip, bool loop)
    {
        audioB.Stop();
        audioB.clip = audioClip;
        // A sound started during pause stays silent until the PLAY event restores the volume.
        if (PauseGame.Paused)
            audioB.volume = 0;
        else
            VolumeManager.InitLevelVolume(audioB, VolumeManager.TypeVolume.SOUND);
        audioB.loop = loop;
        audioB.Play();
    }

    public void ToHaveAGoodLaugh()
    {
        laugh = true;
        animator.enabled = true;
        animator.SetTrigger("Laugh");
        PlaySound(audioLaugh, false);
        render.material = smileMaterial;
        animalAnimator.stopAnimate();
    }

    public void CompleteLaugh()
    {
        // laugh is cleared before restoring, because SetMovingState and SetSleepState return early
        // while it is set.
        laugh = false;
        if (goingNow)
            SetMovingState();
        else
            SetSleepState();
        animator.SetTrigger("Default");
        animator.enabled = false;
    }
}
