/*
 * One clickable segment of a ProgressbarSegment bar, with a fixed threshold from 0 to 100. It
 * shows its active object when the bar's value is at least that threshold, and a click asks the
 * bar to jump to the threshold.
 */
using UnityEngine;


public class SegmentProgressbar : MonoBehaviour
{
    [SerializeField]
    GameObject activeState;

    [SerializeField]
    GameObject unactiveState;

    [SerializeField]
    [Range(0, 100)]
    int progress;

    ProgressbarSegment progressbar;

    void Awake()
    {
    }

    public void init(ProgressbarSegment progressbar)
    {
        this.progressbar = progressbar;
    }

    void setActiveState()
    {
        setStates(true);
    }

    void setDeactiveState()
    {
        setStates(false);
    }

    void setStates(bool active)
    {
        activeState.SetActive(active);
        unactiveState.SetActive(!active);
    }

    public void clickSegment()
    {
        progressbar.selectProgress(progress);
    }

    public void updateState(int progress)
    {
        setStates(this.progress <= progress);
    }
}
