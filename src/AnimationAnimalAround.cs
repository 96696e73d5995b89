/*
 * Plays a bouncing cycle on the local transform through a tween component added in Awake. Each
 * cycle tweens down then up, optionally squashing the y scale and tilting about x. A final step
 * returns scale, tilt and height to rest before the callback fires. Awake records the starting
 * local y, replacing any inspector value of _yDefaultPos, and all heights are offsets from it.
 */
using Data;
using UnityEngine;
using System.Collections;
using Controls;
using UnityEngine.Events;
using Utils.Delegates;

public class AnimationAnimalAround : MonoBehaviour
{
    public float _yDefaultPos = 0;
    public float _yPos = 0.1f;
    public float _yBottomPos = 0.2f;
    public float _angle = 12;
    public float _scale = 1;
    public float timeHalfAnimation = 0.25f;

    private FensaviaTween tween;
    public enum TypeAnimtions {
        Jump, Wiggle
    }
    public TypeAnimtions typeAnim;
        
    private void Awake () {
        _yDefaultPos = transform.localPosition.y;
        tween = this.gameObject.AddComponent<FensaviaTween>();
    }

    public void startAnimate(int _cycles, Callback _complete, float _delay = 0)
    {
         StartCoroutine (animate(_cycles, _complete, _delay));
    }

    IEnumerator animate(int _cycles, Callback _complete, float _delay = 0)
    {
        // Example with the default fields and a rest y of 0: the low point is -0.2 and the high
        // point 0.1.
        var yPos = _yDefaultPos + _yPos;
        var yBottomPos = _yDefaultPos - _yBottomPos;
        var k = 0;
        var angle = 0f;
        var numCycles = 0;

        var waitForSecondsHalf = new WaitForSeconds (this.timeHalfAnimation);
        while (numCycles < _cycles) {
            if (_scale != 1) {
                this.tween.ScaleTo(FensaviaTween.Hash("y", _scale, "time", this.timeHalfAnimation, "islocal", true));
            }
            this.tween.MoveTo(FensaviaTween.Hash("y", yBottomPos, "time", this.timeHalfAnimation, "islocal", true));
            yield return waitForSecondsHalf;
            if (_scale != 1) {
                this.tween.ScaleTo(FensaviaTween.Hash("y", 1f, "time", this.timeHalfAnimation, "islocal", true));
            }
            this.tween.MoveTo(FensaviaTween.Hash("y", yPos, "time", this.timeHalfAnimation, "islocal", true));
            if (_angle != 0) {
                // k flips every cycle, so the tilt alternates starting at -_angle: -12, then 12,
                // then -12.
                if (k == 1) {
                angle = this._angle; 
                k = 0;     
                } else {
                angle = -this._angle; 
                k = 1; 
                }
                this.tween.RotateTo(FensaviaTween.Hash("x", angle, "time", (this.timeHalfAnimation), "islocal", true));
            }
            
            yield return waitForSecondsHalf;

            numCycles ++;
        }
        
        // These run even when _scale is 1 or _angle is 0, so the rest values are set whatever the
        // cycles did.
        this.tween.ScaleTo(FensaviaTween.Hash("y", 1f, "time", this.timeHalfAnimation, "islocal", true));
        this.tween.RotateTo(FensaviaTween.Hash("x", 0f, "time", this.timeHalfAnimation, "islocal", true));
        this.tween.MoveTo(FensaviaTween.Hash("y", _yDefaultPos, "time", this.timeHalfAnimation, "islocal", true));
        yield return new WaitForSeconds(this.timeHalfAnimation + _delay);

        this.tween.Stop();

        // _complete is invoked without a null check, so a callback must be passed.
        _complete();
    }

    public float timeAnimation {
        get {
            // This is the length of one cycle, for example 0.5 s for the default 0.25; the closing
            // return to rest adds another half plus the delay.
            return timeHalfAnimation * 2;
        }
    }
}
