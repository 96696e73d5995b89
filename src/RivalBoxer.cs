/*
 * Plays a boxer's jump animation over and over at a fixed interval. In game it starts on
 * "startGame" and stops on "gameOver"; otherwise it starts at once from Awake. StartJumper waits
 * while the game is paused or not in play, then waits waitDelay and restarts the current animator
 * state. completeJump, which is not called in this class, sets the delay to timeToJump minus the
 * clip length so jumps begin timeToJump seconds apart, then schedules the next jump.
 */
using System.Collections;
using UnityEngine;

public class RivalBoxer : MonoBehaviour
{
    [SerializeField]
    private Animator animator;
    [SerializeField]
    private float timeToJump = 2f;
    [SerializeField]
    private bool shakeCamera = false;

    [SerializeField]
    private bool usedInGame = true;

    private float lastTime = -1f;

    private WaitForSeconds wait01Sec;
    private WaitForSeconds waitDelay;

    private Coroutine coroutineJumper;

    private void Awake()
    {
        wait01Sec = new WaitForSeconds(0.1f);
        if (usedInGame)
        {
            EventManager.AddEventListener("startGame", startJumper);
            EventManager.AddEventListener("gameOver", stopJumper);
        }
        else
        {
            // Not in game: no events are used and jumping starts straight away.
            startJumper();
        }
    }

    private void startJumper()
    {
        // The first jump starts with no extra delay.
        lastTime = 0f;
        waitDelay = new WaitForSeconds(lastTime);

        if (coroutineJumper != null)
        {
            StopCoroutine(coroutineJumper);
        }

        coroutineJumper = StartCoroutine(StartJumper());
    }

    private IEnumerator StartJumper()
    {
        // Pause and play state are only checked when the boxer is used in game.
        while (usedInGame && (PauseGame.Paused || !Game.PlayState))
        {
            yield return wait01Sec;
        }

        yield return waitDelay;

        jump();
    }

    private void jump()
    {
        animator.enabled = true;
        AnimatorStateInfo states = animator.GetCurrentAnimatorStateInfo(0);
        // Restarts the current state from its start.
        animator.Play(states.fullPathHash, 0, 0f);
    }

    public void ShakeCamera()
    {
        // Only boxers with shakeCamera set broadcast the shake event.
        if (!shakeCamera)
        {
            return;
        }

        EventManager.DispatchEvent("cameraShake");
    }

    public void completeJump()
    {
        // Example: timeToJump 2 and a 1.5 s state leave a 0.5 s wait after the jump ends.
        float time = timeToJump - animator.GetCurrentAnimatorStateInfo(0).length;
        // A new WaitForSeconds is made only when the delay changes.
        if (lastTime != time)
        {
            lastTime = time;
            waitDelay = new WaitForSeconds(time);
        }

        if (coroutineJumper != null)
        {
            StopCoroutine(coroutineJumper);
        }

        coroutineJumper = StartCoroutine(StartJumper());
    }

    private void stopJumper()
    {
        StopAllCoroutines();
    }

    private void OnDestroy()
    {
        stopJumper();
        if (usedInGame)
        {
            EventManager.RemoveEventListener("startGame", startJumper);
            EventManager.RemoveEventListener("gameOver", stopJumper);
        }
    }
}
