/*
 * Plays a looping hop on a FensaviaTween added in Awake. A coroutine alternates two halves of
 * timeHalfAnimation: first it squashes and drops the object, then it restores the scale, lifts the
 * object and tilts it about X. startAnimate and stopAnimate set the shared animated flag that ends
 * the loop, and stopAnimate eases the object back to its rest height and angle.
 */
using System.Collections;
using UnityEngine;

public class AnimalAnimator : MonoBehaviour {

    public float _yPos = 0.1f; // кольце анимации в прибавку к начальному положению
    public float _yBottomPos = 0.2f; // минус положение по оси Y
    public float _angle = 12f; // угол поворота фигуры
    public float _scale = 1f; // масштаб фигуры по оси Y
    public float timeHalfAnimation = 0.25f;  // длительность половины анимации
    
    private bool animated;
    [SerializeField]
    private bool animOnStart = false;
    [SerializeField]
    private bool ignoreTimeScale = false;
    private FensaviaTween tween;
    /// <summary>
    /// Rest height in local Y, captured in Awake; every target below is an offset from it.
    /// </summary>
    public float _yDefaultPos;
    private WaitForSecondsRealtime waitRealHalfAnim;
    private WaitForSeconds waitHalfAnim;
    
    void Awake()
    {
        tween = gameObject.AddComponent<FensaviaTween>();
		_yDefaultPos = transform.localPosition.y;
        // Built once in Awake from timeHalfAnimation, so changing that field later does not change
        // the wait length.
        waitRealHalfAnim = new WaitForSecondsRealtime(timeHalfAnimation);
        waitHalfAnim = new WaitForSeconds(timeHalfAnimation);
    }

    void OnEnable()
    {
        if (animOnStart || Game.PlayState) {
            startAnimate();
        }
    }

    public void startAnimate()
    {
        // StartCoroutine cannot run on an inactive object, and tween exists only after Awake.
        if (!gameObject.activeInHierarchy || tween == null)
        {
            return;
        }
        animated = true;
        StartCoroutine(animate());
    }

    public void stopAnimate()
    {
        animated = false;

        if (gameObject == null || !gameObject.activeSelf)
        {
            return;
        }

		tween.Stop();

        // Returning takes a quarter of a full cycle; the rotate tween's completion calls
        // stoppedAnim, which stops the tween.
        float time = timeHalfAnimation / 2f;
        tween.MoveTo(FensaviaTween.Hash("y", _yDefaultPos, "time", time, "islocal", true, "ignoretimescale", ignoreTimeScale));
        tween.RotateTo(FensaviaTween.Hash("x", 0f, "time", time, "islocal", true, "easetype", "linear", "ignoretimescale", ignoreTimeScale), stoppedAnim);
    }

    void stoppedAnim()
    {
        tween.Stop();
    }

    public float timeAnimation
    {
        get
        {
            return timeHalfAnimation * 2f;
        }
    }

    IEnumerator animate()
    {
        // With the default fields and a rest height of 0, the object drops to -0.2 and then rises
        // to 0.1. Both moves are skipped when _yBottomPos is 0, even if _yPos is not.
        float yPos = _yDefaultPos + _yPos;
        float yBottomPos = _yDefaultPos - _yBottomPos;

        int k = 0;
        float angle = 0f;
        while (animated)
        {
            if (!animated)
            {
                break;
            }
            if (_scale != 1f)
            {
                tween.ScaleTo(FensaviaTween.Hash("y", _scale, "time", timeHalfAnimation, "islocal", true, "ignoretimescale", ignoreTimeScale));
            }
            if (yBottomPos != _yDefaultPos)
            {
                tween.MoveTo(FensaviaTween.Hash("y", yBottomPos, "time", timeHalfAnimation, "islocal", true, "ignoretimescale", ignoreTimeScale));
            }

            if (ignoreTimeScale) {
                // The cached real-time wait is reset before reuse so it counts from now.
                waitRealHalfAnim.Reset();
                yield return waitRealHalfAnim;
            }
            else {
                yield return waitHalfAnim;
            }
            
            // Checked after the wait as well, so a stop during the first half skips the upward
            // half.
            if (!animated)
            {
                continue;
            }

            if (_scale != 1f)
            {
                tween.ScaleTo(FensaviaTween.Hash("y", 1f, "time", timeHalfAnimation, "islocal", true, "ignoretimescale", ignoreTimeScale));
            }
            if (yBottomPos != _yDefaultPos)
            {
                tween.MoveTo(FensaviaTween.Hash("y", yPos, "time", timeHalfAnimation, "islocal", true, "ignoretimescale", ignoreTimeScale));
            }
            if (_angle != 0f)
            {
                // k flips each cycle, so the tilt alternates -_angle, +_angle, and so on, starting
                // negative.
                if (k == 1)
                {
                    angle = _angle;
                    k = 0;
                }
                else
                {
                    angle = -_angle;
                    k = 1;
                }
                tween.RotateTo(FensaviaTween.Hash("x", angle, "time", timeHalfAnimation, "islocal", true, "ignoretimescale", ignoreTimeScale));
            }
            
            if (ignoreTimeScale) {
                waitRealHalfAnim.Reset();
                yield return waitRealHalfAnim;
            }
            else {
                yield return waitHalfAnim;
            }
        }
    }
}
