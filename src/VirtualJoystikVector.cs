/*
 * A single-axis variant of VirtualJoystik. The typeScroll set in the inspector makes the stick
 * send only left and right, or only up and down, from the sign of the knob's offset on that axis.
 */
using UnityEngine;
using UnityEngine.UI;

public class VirtualJoystikVector : VirtualJoystik
{
    public enum TypeScroll
    {
        vertical,
        horisontal
    }

    [SerializeField]
    private TypeScroll typeScroll;

    public override void UpdateStick()
    {
        if (Time.timeScale.Equals(0))
        {
            return;
        }

        setPointPosition();
        if (Game.Started && blockMove)
        {
            return;
        }

        // A zero offset counts as negative, so a knob at rest sends left in horizontal mode and
        // bottom in vertical mode.
        if (typeScroll.Equals(TypeScroll.horisontal))
        {
            difX = point.localPosition.x - startPos.x;
            if (difX > 0)
            {
                right();
            }
            else
            {
                left();
            }
        }
        else
        {
            difY = point.localPosition.y - startPos.y;
            if (difY > 0)
            {
                up();
            }
            else
            {
                bottom();
            }
        }
    }
}
