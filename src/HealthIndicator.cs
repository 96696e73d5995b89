/*
 * Shows the health bar after each hit for two seconds of real, unscaled time, then hides it again
 * unless alwaysShow is set. Every ShowHealth call stops the running Show coroutine and starts a
 * new one, so the bar shows the latest value and the two-second timer restarts from the latest
 * hit.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HealthIndicator : MonoBehaviour
{
    [SerializeField]
    private ProgressbarStrip progressbarStrip;
    [SerializeField]
    private bool alwaysShow;
    private Coroutine showCoroutine;
    private Queue<sbyte[]> states = new Queue<sbyte[]>();
    private WaitForSecondsRealtime wait2Sec;

    private void Awake()
    {
        gameObject.SetActive(alwaysShow);
        wait2Sec = new WaitForSecondsRealtime(2f);
    }

    public void ResetVisualPart()
    {
        progressbarStrip.ResetValues();
        gameObject.SetActive(alwaysShow);
    }

    public void ShowHealth(sbyte num, sbyte total)
    {
        states.Enqueue(new sbyte[] {num, total});
        gameObject.SetActive(true);
        // Stopping the old coroutine keeps an earlier hit from hiding the bar while a newer one is
        // being shown.
        if (showCoroutine != null)
            StopCoroutine(showCoroutine);
        showCoroutine = StartCoroutine(Show(num, total));
    }

    private IEnumerator Show(sbyte num, sbyte total)
    {
        if (gameObject.activeInHierarchy)
        {
            progressbarStrip.progress(num, total, false);
            if (gameObject.activeInHierarchy)
            {
                // The single WaitForSecondsRealtime instance is reused, so it is reset to count
                // its two seconds again.
                wait2Sec.Reset();
                yield return wait2Sec;
            }

            gameObject.SetActive(alwaysShow);
            showCoroutine = null;
            states.Clear();
        }
    }
}
