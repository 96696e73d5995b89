/*
 * Drives MoveController from on-screen buttons, including diagonal buttons that alternate between
 * their two directions. lastVector remembers the last direction sent and starts as None.
 */
using UnityEngine;
using UnityEngine.UI;


public class VirtualJoystickLeftRight : MonoBehaviour
{

    enum LastVector { None, Left, Right, Up, Down };
    LastVector lastVector = LastVector.None;


    [SerializeField]
    private MoveController moveController;

    /// <summary>
    /// Repeated presses alternate Up, Right, Up, and so on. Only Up as the last move selects Right;
    /// None or any other state gives Up.
    /// </summary>
    public void UpRight()
    {
        if (lastVector.Equals(LastVector.Up))
        {
            Right();
            return;
        }

        Up();
    }

    public void UpLeft()
    {
        if (lastVector.Equals(LastVector.Up))
        {
            Left();
            return;
        }

        Up();
    }

    void Up()
    {
        moveController.up();
        lastVector = LastVector.Up;
    }

    /// <summary>
    /// Follows the same pattern with Down, so repeated presses give Bottom, Right, Bottom.
    /// </summary>
    public void BottomRight()
    {
        if (lastVector.Equals(LastVector.Down))
        {
            Right();
            return;
        }

        Bottom();
    }

    public void BottomLeft()
    {
        if (lastVector.Equals(LastVector.Down))
        {
            Left();
            return;
        }

        Bottom();
    }



    void Bottom()
    {
        moveController.bottom();
        lastVector = LastVector.Down;
    }

    public void Right()
    {
        moveController.right();
        lastVector = LastVector.Right;
    }

    public void Left()
    {
        moveController.left();
        lastVector = LastVector.Left;
    }
}
