/*
 * A virtual stick. While pressed, the knob point follows the pointer inside this rect, and on
 * every press and drag event the larger axis of its offset from the rest position picks one of
 * four moves sent to MoveController. MouseUp returns the knob to rest. Subclasses can override
 * UpdateStick and read the shared fields to change how the offset becomes a move.
 */
using UnityEngine;
using UnityEngine.UI;

public class VirtualJoystik : MonoBehaviour
{
    [SerializeField]
    internal RectTransform point;

    [SerializeField]
    private MoveController moveController;

    [SerializeField]
    private Animator animator;

    [SerializeField]
    private Canvas canvas;

    internal Vector3 startPos;
    private RectTransform curRectTranf;
    internal float x, y;
    internal float newX, newY;
    internal float difX, difY;

    private Vector2 pos;

    bool firstTouch = true;

    void Awake()
    {
        curRectTranf = GetComponent<RectTransform>();
        // The rest position is read once from the knob's layout position, and all offsets are
        // measured from it.
        startPos = point.localPosition;
    }

    void StopAnimation()
    {
        if (animator != null)
        {
            animator.enabled = false;
        }

        EventManager.RemoveEventListener("startGame", StopAnimation);
    }

    internal bool blockMove
    {
        // True when play is stopped, moves are blocked or time is frozen.
        get { return !Game.PlayState || MoveController.Block || Time.timeScale.Equals(0); }
    }

    public void MouseDown()
    {
        // The animator is disabled on the first press only.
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

    public virtual void UpdateStick()
    {
        if (Time.timeScale.Equals(0))
        {
            return;
        }

        setPointPosition();
        // The knob still follows the pointer while moves are blocked. Before Game.Started,
        // blockMove is ignored and moves go through.
        if (Game.Started && blockMove)
        {
            return;
        }

        difX = point.localPosition.x - startPos.x;
        difY = point.localPosition.y - startPos.y;

        // Ties go to the vertical branch, and a zero vertical offset means bottom. For example,
        // (30, -10) gives right, (10, 10) gives up and (0, 0) gives bottom.
        if (Mathf.Abs(difX) > Mathf.Abs(difY))
        {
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

    internal void setPointPosition()
    {
        // Converts the screen mouse position into this rect's local space, using
        // GuiCamera.instance as the camera.
        RectTransformUtility.ScreenPointToLocalPointInRectangle(curRectTranf,
            Input.mousePosition, GuiCamera.instance, out pos);
        point.localPosition = pos;
    }

    public void MouseUp()
    {
        point.localPosition = startPos;
    }

    internal void up()
    {
        moveController.up();
    }

    internal void bottom()
    {
        moveController.bottom();
    }

    internal void right()
    {
        moveController.right();
    }

    internal void left()
    {
        moveController.left();
    }
}
