/*
 * A virtual stick that also lights one of four direction buttons for the move it sends. On each
 * press or drag the knob follows the pointer, every button is untapped, and the larger axis of the
 * offset from rest picks a direction. A threshold rule lets the stick turn while it still leans
 * toward the previous direction. lastVector carries the last direction between events, and MouseUp
 * untaps all buttons and recentres the knob.
 */
using UnityEngine;
using UnityEngine.UI;

public class VirtualJoystikWithButtons : MonoBehaviour {

    enum LastVector {None, Left, Right, Up, Down};

    [SerializeField]
    private RectTransform point;

    [SerializeField]
    private MoveController moveController;

    [SerializeField]
    private Animator animator;

    [SerializeField]
    private Canvas canvas;

    private Vector3 startPos;
    private RectTransform curRectTranf;

    [SerializeField]
    private ButtonOnlySelectState leftButton, rightButton, upButton, bottomButton;

    private LastVector lastVector = LastVector.None;
    private float difX, difY;

    /// <summary>
    /// Threshold in the rect's local units. When the last move matches the dominant direction, the
    /// other axis needs an offset greater than this to take over.
    /// </summary>
    private const float CORRECT_DIST = 64;

     bool firstTouch = true;

    void Awake()
    {
        curRectTranf = GetComponent<RectTransform>();
        startPos = point.localPosition;
    }

    void StopAnimation()
    {
        // Runs on the first press only. It stops the animator and resets each button's state.
        animator.enabled = false;
        leftButton.ResetState();
        rightButton.ResetState();
        upButton.ResetState();
        bottomButton.ResetState();
    }

    bool blockMove
    {
        get
        {
            return !Game.PlayState || MoveController.Block || Time.timeScale.Equals(0);
        }
    }

    void ClearStateButtons()
    {
        leftButton.UnTap();
        rightButton.UnTap();
        upButton.UnTap();
        bottomButton.UnTap();
    }

    public void MouseDown()
    {
        if (firstTouch)
        {
            StopAnimation();
            firstTouch = false;
        }

        UpdateStick();
    }

    public void MouseDrag()
    {
        UpdateStick();
    }

    public void MouseUp()
    {
        ClearStateButtons();
        point.localPosition = startPos;
    }

    void UpdateStick()
    {
        if (Time.timeScale.Equals(0))
        {
            return;
        }

        setPointPosition();
        // Buttons are cleared before the block check, so none stays lit while moves are blocked.
        ClearStateButtons();
        if (Game.Started && blockMove)
        {
            return;
        }

        difX = point.localPosition.x - startPos.x;
        difY = point.localPosition.y - startPos.y;

        if (Mathf.Abs(difX) > Mathf.Abs(difY))
        {
            SelectHorizontalVector();
        }
        else
        {
            SelectVecrticalVector();
        }
    }


    /// <summary>
    /// For example, with last move Right and offset (100, 70), horizontal dominates and points
    /// right, but |70| &gt; 64 hands over to the vertical choice, which sends up. With offset (100,
    /// 40) the move stays right.
    /// </summary>
    void SelectHorizontalVector()
    {
        if (difX > 0)
        {
            if (lastVector.Equals(LastVector.Right) && Mathf.Abs(difY) > CORRECT_DIST)
            {
                SelectVecrticalVector();
            }
            else
            {
                right();
            }
        }
        else
        {
            if (lastVector.Equals(LastVector.Left) && Mathf.Abs(difY) > CORRECT_DIST)
            {
                SelectVecrticalVector();
            }
            else
            {
                left();
            }
        }
    }

    /// <summary>
    /// The calls between the two selectors go at most one hop. Horizontal hands over only when
    /// lastVector is Right or Left, and vertical only when it is Up or Down.
    /// </summary>
    void SelectVecrticalVector()
    {
        if (difY > 0)
        {
            if (lastVector.Equals(LastVector.Up) && Mathf.Abs(difX) > CORRECT_DIST)
            {
                SelectHorizontalVector();
            }
            else
            {
                up();                    
            }
        }
        else
        {
            if (lastVector.Equals(LastVector.Down) && Mathf.Abs(difX) > CORRECT_DIST)
            {
                SelectHorizontalVector();
            }
            else
            {
                bottom();                    
            }
        }
    }

    void setPointPosition()
    {
        Vector2 pos;
        // Converts the screen mouse position to this rect's local space through GuiCamera.instance
        // and places the knob there.
        RectTransformUtility.ScreenPointToLocalPointInRectangle(curRectTranf,
            Input.mousePosition, GuiCamera.instance, out pos);
        point.localPosition = pos;
    }

    void up()
    {
        moveController.up();
        // Each move taps its matching button, which stays lit until the next ClearStateButtons.
        upButton.Tap();
        lastVector = LastVector.Up;
    }

    void bottom()
    {
        moveController.bottom();
        bottomButton.Tap();
        lastVector = LastVector.Down;
    }

    void right()
    {
        moveController.right();
        rightButton.Tap();
        lastVector = LastVector.Right;
    }

    void left()
    {
        moveController.left();
        leftButton.Tap();
        lastVector = LastVector.Left;
    }
}
