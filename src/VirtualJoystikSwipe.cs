/*
 * Swipe input. MouseDown records where the press started. Each drag event compares the pointer
 * with that start and sends the move for the larger axis to MoveController. The start point is
 * kept for the whole press, so a bending drag can send several moves. A swipe hint object is
 * hidden on the first press or when "startGame" is dispatched, whichever comes first.
 */
using UnityEngine;
using UnityEngine.UI;

public class VirtualJoystikSwipe : MonoBehaviour
{

    [SerializeField]
    private MoveController moveController;

    [SerializeField]
    private GameObject animationSwipe;

    [SerializeField]
    private Canvas canvas;

    private RectTransform curRectTranf;

    private float startX, startY;
    private float difX, difY;

    private Vector2 currentPos;

    bool firstTouch = true;


    void Awake()
    {
        curRectTranf = GetComponent<RectTransform>();
        // The listener is removed in StopAnimation and again in OnDestroy, which covers an object
        // destroyed before the game starts.
        EventManager.AddEventListener("startGame", StopAnimation);
    }

    void StopAnimation()
    {
        if (animationSwipe != null)
        {
            animationSwipe.SetActive(false);
        }

        EventManager.RemoveEventListener("startGame", StopAnimation);
    }

    void OnDestroy()
    {
        EventManager.RemoveEventListener("startGame", StopAnimation);
    }

    bool blockMove
    {
        get { return !Game.PlayState || MoveController.Block || Time.timeScale.Equals(0); }
    }

    public void MouseDown()
    {
        if (firstTouch)
        {
            StopAnimation();
            firstTouch = false;
        }

        // A press sends no move; it only stores the start point.
        setPointPosition();
        startX = currentPos.x;
        startY = currentPos.y;
    }

    public void MouseDrag()
    {
        UpdateStick();
    }

    void UpdateStick()
    {
        if (Time.timeScale.Equals(0))
        {
            return;
        }

        setPointPosition();
        // The pointer is still tracked while blocked. Before Game.Started, blockMove is ignored.
        if (Game.Started && blockMove)
        {
            return;
        }

        difX = currentPos.x - startX;
        difY = currentPos.y - startY;

        // A zero offset on the chosen axis sends nothing. For example, dragging back to the start
        // is a tie, goes to the vertical branch and fires neither move, while (-20, 5) gives left.
        if (Mathf.Abs(difX) > Mathf.Abs(difY))
        {
            if (difX > 0)
            {
                right();
            }
            else if (difX < 0)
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
            else if (difY < 0)
            {
                bottom();
            }
        }
    }

    void setPointPosition()
    {
        RectTransformUtility.ScreenPointToLocalPointInRectangle(curRectTranf,
            Input.mousePosition, GuiCamera.instance, out currentPos);
    }

    public void MouseUp()
    {
    }

    void up()
    {
        moveController.up();
    }

    void bottom()
    {
        moveController.bottom();
    }

    void right()
    {
        moveController.right();
    }

    void left()
    {
        moveController.left();
    }
}
