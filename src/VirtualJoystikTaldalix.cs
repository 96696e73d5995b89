/*
 * Two-zone tap control that turns the mover. A tap right of the rest x-position steps one quarter
 * turn clockwise from the last direction, and a tap to its left steps one quarter turn
 * counter-clockwise. lastVector holds the last direction. ResetVector clears it through a static
 * reference to the most recently woken instance, so the next tap picks plain right or left. A
 * tutorial object is shown on Awake and hidden on the first tap.
 */
using UnityEngine;
using UnityEngine.UI;

public class VirtualJoystikTaldalix : MonoBehaviour
{
    enum LastVector { None, Left, Right, Up, Down };

    [SerializeField]
    private RectTransform point;

    [SerializeField]
    private MoveController moveController;

    [SerializeField]
    private Canvas canvas;

    private Vector3 startPos;
    private RectTransform curRectTranf;

    [SerializeField]
    private GameObject tutorial;

    private static VirtualJoystikTaldalix instance;

    private LastVector lastVector = LastVector.None;

    private float difX;
    private Vector2 posClick;

    void Awake()
    {
        curRectTranf = GetComponent<RectTransform>();
        startPos = point.localPosition;
        tutorial.SetActive(true);
        instance = this;
    }

    /// <summary>
    /// Does nothing if no instance has woken yet.
    /// </summary>
    public static void ResetVector()
    {
        if (instance == null)
        {
            return;
        }

        instance.lastVector = LastVector.None;
    }

    bool blockMove
    {
        get { return !Game.PlayState || MoveController.Block || Time.timeScale.Equals(0); }
    }

    public void MouseDown()
    {
        if (tutorial.activeInHierarchy)
        {
            tutorial.SetActive(false);
        }

        SelectVector();
    }

    void SelectVector()
    {
        if (Time.timeScale.Equals(0))
        {
            return;
        }

        if (Game.Started && blockMove)
        {
            return;
        }

        GetClickPosition(out posClick);
        // Only the horizontal offset counts, and a tap exactly at the rest x falls in the left
        // zone.
        difX = posClick.x - startPos.x;

        // In the right zone, Right goes to down, Down to left, Left to up, and None or Up to
        // right. For example, three right taps from None give right, down, left.
        if (difX > 0)
        {
            switch (lastVector)
            {
                case LastVector.Right:
                    bottom();
                    break;
                case LastVector.Down:
                    left();
                    break;
                case LastVector.Left:
                    up();
                    break;
                default:
                    right();
                    break;
            }

            return;
        }

        // In the left zone, Right goes to up, Down to right, Left to down, and None or Up to left.
        switch (lastVector)
        {
            case LastVector.Right:
                up();
                break;
            case LastVector.Down:
                right();
                break;
            case LastVector.Left:
                bottom();
                break;
            default:
                left();
                break;
        }
    }

    private void GetClickPosition(out Vector2 posClick)
    {
        RectTransformUtility.ScreenPointToLocalPointInRectangle(curRectTranf,
            Input.mousePosition, GuiCamera.instance, out posClick);
    }

    void up()
    {
        moveController.up();
        lastVector = LastVector.Up;
    }

    void bottom()
    {
        moveController.bottom();
        lastVector = LastVector.Down;
    }

    void right()
    {
        moveController.right();
        lastVector = LastVector.Right;
    }

    void left()
    {
        moveController.left();
        lastVector = LastVector.Left;
    }
}
