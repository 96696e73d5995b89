/*
 * Base component for things that occupy the level grid. On start, a static element records its
 * current cell with LevelDataController under its type, and a non-static one registers itself as a
 * dynamic obstacle. destroy undoes whichever registration applies and deactivates the object;
 * IGoingObjects exposes the transform, cell and freeRunner flag.
 */
using Modules;
using UnityEngine;

public class IGameElement : MonoBehaviour, IGoingObjects
{
    public string type;
    public Point point;
    public bool freeRunner;
    public bool isStaticObj = true;

    private void Start()
    {
        init();
    }

    protected void init()
    {
        if (isStaticObj)
        {
            // The cell is captured once here, so a static element that later moves still frees
            // this stored cell in destroy.
            point = getPoint();
            LevelDataController.RegisterCell(point, type);
        }
        else
        {
            LevelDataController.RegisterDynamicalObstacle(this);
        }
    }

    public Point getPoint()
    {
        if (transform == null)
            return null;

        return Point.GetPoint(transform);
    }

    public virtual void destroy()
    {
        destroy(true);
    }

    public virtual void destroy(bool unregister)
    {
        // Passing false only deactivates the object and leaves the grid registration as it was.
        if (unregister)
        {
            if (isStaticObj)
            {
                LevelDataController.SetFreeCell(point, type);
            }
            else
            {
                LevelDataController.UnRegisterDynamicalObstacle(this);
            }
        }

        if (gameObject)
        {
            gameObject.SetActive(false);
        }
    }

    //-------------------IGoingObjects--------------------

    public virtual Transform GetTransform()
    {
        return transform;
    }

    public virtual bool IsFreeRunner()
    {
        return freeRunner;
    }

    public virtual Point GetPoint()
    {
        return getPoint();
    }
}
