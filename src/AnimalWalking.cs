/*
 * Moves an animal around a loop of waypoint transforms, forward or backward, and plays random
 * voice clips while it is not fleeing. The game-wide "startGame" and "gameOver" events start and
 * stop it when usedInGame is set; otherwise it starts itself on first enable. Each point selection
 * updates curPointWalk and goingPos, then walk and moveToGoingPos hand the target to GoingUtil. A
 * 0.1 s realtime retry re-selects a point when the animal already sits on the target's point.
 * Subclasses extend it through Init, the virtual point methods and the shared going flag, which
 * blocks walking and ends the voice loop.
 */
using System.Collections;
using Modules;
using UnityEngine;
using UnityEngine.Events;
using Utils;
using Random = UnityEngine.Random;

public class AnimalWalking : MonoBehaviour {
    [Header("Walk Settings")]
    public Transform[] pointsWalk;
    public float velocityWalk = 1f;
    public bool accessRotating = true;
    [Header("Voice Settings")]
    [Space(10)]
    public AudioClip[] voice;
    public float minDelayVoice = 5;
    public float maxDelayVoice = 20;
    protected AudioSource audioSource;
    protected AnimalAnimator animalAnimator;
    /// <summary>
    /// Starts at -1 so the first forward selection lands on index 0, while a first backward one
    /// wraps to the last index.
    /// </summary>
    private int curPointWalk = -1;
    [SerializeField]
    private bool walkWithRigibody;
    private Rigidbody rBody;
    [SerializeField]
    private bool randomVectorAlways;
    protected GoingUtil goingUtil;
    public bool usedInGame = true;
    protected bool started;
    private bool _paused;
    private WaitForSecondsRealtime waitCorret;
    protected Vector3 goingPos;
    private bool isBackStep;
    protected bool going;

    private event Utils.Delegates.Callback ListenerReachedPoint;

    private void Awake() {
        waitCorret = new WaitForSecondsRealtime(0.1f);
        if (walkWithRigibody) rBody = GetComponent<Rigidbody>();
        animalAnimator = GetComponentInChildren<AnimalAnimator>();
        audioSource = gameObject.AddComponent<AudioSource>();
        audioSource.playOnAwake = false;
        audioSource.loop = false;
        goingUtil = gameObject.AddComponent<GoingUtil>();

        if (usedInGame) {
            EventManager.AddEventListener("startGame", startAnimal);
            EventManager.AddEventListener("gameOver", stopAnimal);
        }
        Init();
    }

    protected virtual void Init() { }

    public void AddReachedPoinListener(Utils.Delegates.Callback listener) {
        ListenerReachedPoint += listener;
    }

    private void OnEnable() {
        // Animals outside the game start on their first enable; later enables fall through and
        // resume walking.
        if (!usedInGame && !started) {
            startAnimal();
            return;
        }
        // Re-enabling resumes the walk and animation but does not restart the voice loop that
        // OnDisable stopped.
        if (!started) return;
        if (!Game.PlayState && usedInGame) return;
        walk();
        animalAnimator.startAnimate();
    }

    public float getVelocity() {
        return velocityWalk;
    }

    private void OnDisable() {
        StopAllCoroutines();
    }

    public float GetVelocity() {
        return velocityWalk;
    }

    public bool paused {
        get { return _paused; }
    }

    public void pause() {
        _paused = true;
    }

    public void continiueMoving() {
        _paused = false;
        moveToGoingPos();
    }

    private void moveToGoingPos() {
        if (paused) return;
        // When Point.GetPoint gives the same result for both positions, the animal counts as
        // arrived, so the next point is chosen after a short wait instead of moving.
        if (Point.GetPoint(transform.position) == Point.GetPoint(goingPos)) {
            StartCoroutine(CorrectVectorIfBusy());
            return;
        }
        // The transform path hands selectNextPointAndGo to Move, while the Rigidbody path passes
        // this component instead.
        if (walkWithRigibody)
            goingUtil.MoveWithRBody(rBody, goingPos, velocityWalk, this, randomVectorAlways, isBackStep, false);
        else
            goingUtil.Move(transform, goingPos, velocityWalk, false, selectNextPointAndGo);
    }

    private IEnumerator CorrectVectorIfBusy() {
        waitCorret.Reset();
        yield return waitCorret;
        if (isBackStep) {
            selectLastPointAndGo();
        } else
            selectNextPointAndGo();
    }

    protected virtual void startAnimal() {
        animalAnimator.startAnimate();
        // The first start walks forward and a restart after stopAnimal walks backward. started is
        // set only afterwards, so the first selection fires no reached-point listener.
        if (!started) {
            selectNextPointAndGo();
        } else {
            selectLastPointAndGo();
        }
        started = true;
        if (voice.Length > 0) {
            StartCoroutine(animalVoice());
        }
    }

    private void stopAnimal() {
        animalAnimator.stopAnimate();
        StopAllCoroutines();
    }

    protected IEnumerator animalVoice() {
        // The delay is drawn between minDelayVoice and maxDelayVoice each round; if a clip is
        // still playing, that round is skipped rather than interrupting it.
        while (!going) {
            yield return new WaitForSeconds(Random.Range(minDelayVoice, maxDelayVoice));
            if (going) break;
            if (!audioSource.isPlaying) {
                audioSource.clip = voice[Random.Range(0, voice.Length)];
                VolumeManager.InitLevelVolume(audioSource,VolumeManager.TypeVolume.SOUND);
                audioSource.Play();
            }
        }
    }

    protected void walk(bool isBackStep = false) {
        if (!going) {
            if (gameObject == null) return;
            this.isBackStep = isBackStep;
            // This is an exact component comparison, so only a target equal to the current
            // position skips straight to the next point.
            if (goingPos.Equals(transform.position)) {
                selectNextPointAndGo();
                return;
            }
            moveToGoingPos();
        }
    }

    public Vector3 GetVectorMoving() {
        return Vector3.Normalize(goingPos - transform.position);
    }

    /// <summary>
    /// Reverses the travel direction: a forward walker steps to the previous point and a backward
    /// one to the next.
    /// </summary>
    public virtual void goToLastPoint() {
        if (!isBackStep) {
            selectLastPointAndGo();
        } else
            selectNextPointAndGo();
    }

    public Vector3 getNextPointPos() {
        // Peeks without changing curPointWalk; with 3 points and curPointWalk at 2, this returns
        // point 0.
        var i = curPointWalk;
        if (++i >= pointsWalk.Length) i = 0;
        return pointsWalk[i].position;
    }

    public Vector3 getLastPointPos() {
        var i = curPointWalk;
        if (--i < 0) i = pointsWalk.Length - 1;
        return pointsWalk[i].position;
    }

    public virtual void selectNextPointAndGo() {
        try {
            if (++curPointWalk >= pointsWalk.Length) {
                curPointWalk = 0;
            }

            goingPos = pointsWalk[curPointWalk].position;
            // Listeners run on every point selection after start, before the walk toward the new
            // point begins.
            if (ListenerReachedPoint != null && started)
                ListenerReachedPoint.Invoke();
            walk();
        }
        catch (System.Exception) {
        }
    }

    public virtual void GoToCurrentPoint() {
        // Stops the voice and retry coroutines, then heads to the existing goingPos without
        // choosing a new point.
        StopAllCoroutines();
        walk();
    }

    public virtual void selectLastPointAndGo() {
        try {
            if (--curPointWalk < 0) {
                curPointWalk = pointsWalk.Length - 1;
            }

            goingPos = pointsWalk[curPointWalk].position;
            if (ListenerReachedPoint != null && started)
                ListenerReachedPoint.Invoke();
            walk(true);
        }
        catch (System.Exception) {
        }
    }

    private void OnDestroy() {
        if (usedInGame) {
            EventManager.RemoveEventListener("startGame", startAnimal);
            EventManager.RemoveEventListener("gameOver", stopAnimal);
        }
    }
}
