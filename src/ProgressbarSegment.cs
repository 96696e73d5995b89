/*
 * Segmented progress bar that stores progress as an integer from 0 to maxProgress and lights each
 * segment whose threshold is reached. User changes are reported as a fraction through the callback
 * given to init. init and SetProgress set the value silently, while clicks and the step methods go
 * through selectProgress, which notifies.
 */
using UnityEngine;
using Utils.Delegates;
using UnityEngine.UI;

public class ProgressbarSegment : MonoBehaviour
{
    [SerializeField]
    SegmentProgressbar[] segments;

    [SerializeField]
    int maxProgress = 100;

    [SerializeField]
    int stepProgress = 10;

    int currentProgress = 100;

    CallbackFloatPrm progressCallback;

    float progress
    {
        get
        {
            return (float)currentProgress / maxProgress;
        }
    }

    public void init(CallbackFloatPrm progressCallback, float progress)
    {
        this.progressCallback = progressCallback;
        // The fraction is rounded to whole units, so 0.456 with maxProgress 100 becomes 46.
        currentProgress = Mathf.RoundToInt(progress * maxProgress);

        foreach(SegmentProgressbar segment in segments)
        {
            segment.init(this);
        }

        updateStateSegments();
    }

    public void SetProgress(float progress)
    {
        currentProgress = Mathf.RoundToInt(progress * maxProgress);
        updateStateSegments();
    }

    public void selectProgress(int progress)
    {
        // Unchanged or out-of-range values are ignored, so the callback fires only on a real
        // change.
        if(progress == currentProgress || progress < 0 || progress > maxProgress)
        {
            return;
        }

        currentProgress = progress;
        updateStateSegments();
        if(progressCallback != null)
        {
            progressCallback(this.progress);
        }        
    }

    public void nextSegment()
    {
        // Steps never clamp: at 95, with step 10 and max 100, the move is skipped instead of being
        // set to 100.
        if(currentProgress + stepProgress > maxProgress)
        {
            return;
        }

        selectProgress(currentProgress + stepProgress);
    }

    public void lastSegment()
    {
        if(currentProgress - stepProgress < 0)
        {
            return;
        }

        selectProgress(currentProgress - stepProgress);
    }

    void updateStateSegments()
    {
        foreach(SegmentProgressbar segment in segments)
        {
            segment.updateState(currentProgress);
        }
    }
}
