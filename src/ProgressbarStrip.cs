/*
 * Filled-image progress bar that sets its fill at once or animates it in real-time steps of 0.02
 * seconds. lastProgress is where animations start and what resetSize shows. Its Inspector value is
 * kept as the default that ResetValues restores.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class ProgressbarStrip : MonoBehaviour
{
    enum TypeProgressbar
    {
        vertical, horizontal
    }

    [SerializeField]
    TypeProgressbar typeProgressbar;

    public Image progressStrip;

    public Image substrateStrip;

    [SerializeField]
    float lastProgress = 1f;

    float lastProgressDefault = 1f;
    WaitForSecondsRealtime waitStep;

    float stepTime = 0.02f;

    void Awake()
    {
        waitStep = new WaitForSecondsRealtime(stepTime);
        lastProgressDefault = lastProgress;
        resetSize();
    }

    public void resetSize()
    {
        progress(lastProgress);
    }

    /// <summary>
    /// An int argument picks this overload, so progress(1) means 1 percent (0.01), not a full bar.
    /// </summary>
    public void progress(int percent)
    {
        progress(percent / 100f);
    }

    public void progress(int num, int total)
    {
        progress((float)num / total);
    }

    public void progress(float _progress)
    {
        // Direct sets leave lastProgress unchanged, so a later animation starts from the last
        // animated value, not from this fill.
        if (_progress > 1) _progress = 1;
        if (_progress < 0) _progress = 0;

        progressStrip.fillAmount = _progress;
    }

    /// <summary>
    /// timeAnim defaults to 0, which gives zero steps, so the animated call sets the value at once.
    /// </summary>
    public void progress(int num, int total, bool withAnimation, float timeAnim = 0f)
    {
        progress((float)num / total, withAnimation, timeAnim); 
    }

    public void progress(float _progress, bool withAnimation, float timeAnim)
    {
        if(!withAnimation)
        {
            progress(_progress);
            return;
        }

        // A new animation replaces a running one and starts from wherever lastProgress had
        // reached.
        StopAllCoroutines();
        StartCoroutine(ShowProgressAnimation(_progress, timeAnim));
    }

    IEnumerator ShowProgressAnimation(float _progress, float timeAnim)
    {
        // From 0.2 to 0.8 over 0.1 seconds this is 5 steps of 0.12, showing 0.2, 0.32, 0.44, 0.56
        // and 0.68; the exact 0.8 is then set after the loop.
        int numSteps = Mathf.CeilToInt(timeAnim / stepTime);

        float stepProgress = (_progress - lastProgress) / (timeAnim / stepTime);

        for(int i = 0; i < numSteps && gameObject.activeInHierarchy; i++)
        {
            progress(lastProgress);
            waitStep.Reset();
            yield return waitStep;
            lastProgress += stepProgress;
        }

        lastProgress = _progress;
        progress(lastProgress);
    }

    public void setColorStrip(Color color)
    {
        progressStrip.color = color;
    }

    public void setSubstrateColorStrip(Color color)
    {
        substrateStrip.color = color;
    }

    public void ResetValues()
    {
        lastProgress = lastProgressDefault;
        progress(lastProgress);
    }
}
