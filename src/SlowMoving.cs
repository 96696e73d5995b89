/*
 * Slows game time for a moment at random intervals of Activate calls. A saved countdown is lowered
 * on each call. When it is at or below zero, or missing, the countdown is reset and, after a short
 * real-time pause, the time scale drops to 0.1. About a second later FixedUpdate raises it step by
 * step back to the platform limit. Freeze mode blocks each stage.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class SlowMoving : MonoBehaviour {
    private static bool SlowMoActivated = false;

    public static bool SlowMoActive {
        get {
            return SlowMoActivated;
        }
    }

    private bool boostTime = false;

    public void Activate () {
        if (this.gameObject == null || !BoomNow())
            return;

        // Stopping coroutines first cancels a pending return to normal speed left from an earlier
        // slowdown.
        StopAllCoroutines();
        StartCoroutine(this.ActivateSlowMo());
    }

    private bool BoomNow()
    {
        if (FreezeTimeController.FreezeMode)
            return false;

        // Example: a reset value of 2 makes the next two calls store 1 and 0 without slowing, and
        // the third call slows time.
        var n = this.numToSlowMo;
        if (n <= 0)
        {
            return true;
        }
        PlayerPrefs.SetInt("NumToSlowMo", n - 1);
        PlayerPrefs.Save();
        return false;
    }

    private IEnumerator ActivateSlowMo () {
        this.ResetCounterToSlowMo();
        // Real-time waits are used because scaled time runs slowly during the effect.
        yield return new WaitForSecondsRealtime (Random.Range (0.2f, 0.25f));
        if (!FreezeTimeController.FreezeMode)
        {
            this.setTimeScale(0.1f);
            this.StartCoroutine(calcTimeToNormalState());
        }
    }

    private int numToSlowMo {
        get {
            return PlayerPrefs.GetInt("NumToSlowMo", -1);
        }
    }

    private void ResetCounterToSlowMo()
    {
        PlayerPrefs.SetInt("NumToSlowMo", Random.Range(1, 10));
        PlayerPrefs.Save();
    }

    private void setTimeScale (float timeScale) {
        if (timeScale > StateItemForPlatform.TIME_SCALE) {
            Time.timeScale = StateItemForPlatform.TIME_SCALE;
        }

        Time.timeScale = timeScale;
        // The physics step scales with time, so 0.1 gives 0.002 and the number of steps per real
        // second stays the same.
        Time.fixedDeltaTime = timeScale * 0.02f;
    }

    private IEnumerator calcTimeToNormalState () {
        yield return new WaitForSecondsRealtime (Random.Range (0.9f, 1.0f));
        if (!FreezeTimeController.FreezeMode)
            boostTime = true;
    }

    private void FixedUpdate () {
        if (Time.timeScale == 0 || !Game.PlayState)
            return;

        if (FreezeTimeController.FreezeMode)
        {
            this.boostTime = false;
            return;
        }

        if (boostTime) {
            var timeScale = Time.timeScale;
            // Each fixed step adds 0.02, and the boost ends once the limit is reached.
            timeScale += 0.02f;

            if (timeScale >= StateItemForPlatform.TIME_SCALE) {
                timeScale = StateItemForPlatform.TIME_SCALE;
                boostTime = false;
            }
            this.setTimeScale(timeScale);
        }
    }
}
