/*
 * A pushable box on the level's cell grid. A mower that collides with it pushes it one cell away
 * along their shared row or column, and an explosion wave shifts it by the wave's impulse. Every
 * move is checked with LevelDataController, tweened to the target cell, and recorded by freeing
 * the old cell and registering the new one. Touching water sinks the box and disables that water;
 * touching mud sticks it, and both end all further movement. Rivals and walking animals that hit
 * the box are sent back to their previous point.
 */
using UnityEngine;
using System.Collections;
using Modules;
using Controls;
using AchievementsGame;
using GameControllers;


public class Box : IGameElement
{
    /// <summary>
    /// Set once the box reaches water or mud. After that, every move request returns false and
    /// later water or mud triggers are ignored.
    /// </summary>
    private bool destroyed;
    private FensaviaTween tween;
    private DestructibleStaticObj destructibleStaticObj;
    private GrassCutter grassCutterContact;
    /// <summary>
    /// Cached so moveBox can yield once per frame without allocating.
    /// </summary>
    private WaitForEndOfFrame waitForEndOfFrame;
    /// <summary>
    /// True while a position tween runs. MoveBoxAfterContact refuses new pushes until
    /// completecorrect clears it.
    /// </summary>
    private bool correctInProcess;
    private Point pointSubject;
    private float speed;
    private Vector3 lastVectorMoving = Vector3.zero; //в направлении которого +/- 
    private Point pointToMove;
    private Point pointBox;
    private GameObject waterGO;

    private void Awake()
    {
        waitForEndOfFrame = new WaitForEndOfFrame();
        tween = gameObject.AddComponent<FensaviaTween>();
        Rigidbody rigidbody = GetComponent<Rigidbody>();
        // The box is kinematic, so physics forces never move it; position changes come only from
        // the tween.
        rigidbody.isKinematic = true;
        destructibleStaticObj = GetComponent<DestructibleStaticObj>();
    }

    void Start()
    {
        Invoke("initialize", 0.1f);
    }

    void initialize()
    {
        type = GameElementsList.BOX;
        init();
    }

    private void OnDisable()
    {
        // Disabling the box runs destroy() immediately.
        destroy();
    }

    private void OnTriggerEnter(Collider other)
    {
        switch (other.tag)
        {
            case GameElementsList.WATER:
                if (destroyed)
                    return;
                // The flag is set before the handlers run, so a second water or mud trigger during
                // the sink or stick tween returns early.
                destroyed = true;
                DisableWater(other.gameObject);
                AchievementsManager.RegisterAction("DROP");
                break;
            case GameElementsList.MUD:
                if (destroyed)
                    return;
                destroyed = true;
                StickInMud(other.gameObject);
                BoxController.RegisterFail();
                break;
            case GameElementsList.RIVAL:
                Rival rival = other.gameObject.GetComponent<Rival>();
                rival.goToLastPoint();

                break;
            case GameElementsList.NOT_DESCTRUCTIBLE_DYNAMICAL_OBJECT:
            case GameElementsList.DESCTRUCTIBLE_DYNAMICAL_OBJECT:
                AnimalWalking animal = other.gameObject.GetComponent<AnimalWalking>();
                if (animal != null)
                    animal.selectLastPointAndGo();
                break;
            case GameElementsList.EXPLOSION:
                // A box that also carries DestructibleStaticObj is not moved by explosions.
                if (destructibleStaticObj != null)
                    return;
                ExplosionWavePart explosionWavePart = other.GetComponent<ExplosionWavePart>();
                if (explosionWavePart != null)
                    MoveBoxAfterExplosionContact(explosionWavePart.GetVectorImpulse());
                break;
        }
    }

    private void OnCollisionEnter(Collision collision)
    {
        switch (collision.gameObject.tag)
        {
            case GameElementsList.GRASS_CUTTER:
                grassCutterContact = collision.gameObject.GetComponent<GrassCutter>();
                // Pushing is retried each frame by moveBox, because a single contact frame may
                // fall in a moment when the mower is not moving or a tween is still running.
                StartCoroutine(moveBox());

                break;
            case GameElementsList.NOT_DESCTRUCTIBLE_DYNAMICAL_OBJECT:
            case GameElementsList.DESCTRUCTIBLE_DYNAMICAL_OBJECT:
                collision.gameObject.GetComponent<AnimalWalking>().selectLastPointAndGo();
                break;
            case GameElementsList.RIVAL:
                Rival rival = collision.gameObject.GetComponent<Rival>();
                rival.goToLastPoint();
                break;
        }
    }

    private void OnCollisionExit(Collision collision)
    {
        switch (collision.gameObject.tag)
        {
            case GameElementsList.GRASS_CUTTER:
                grassCutterContact = null;
                break;
        }
    }

    /// <summary>
    /// Retries the push once per frame while the mower stays in contact. It stops after the first
    /// successful push, or when OnCollisionExit clears grassCutterContact.
    /// </summary>
    IEnumerator moveBox()
    {
        bool moving = false;
        while (grassCutterContact != null && !moving)
        {
            moving = MoveBoxAfterContact(grassCutterContact);
            yield return waitForEndOfFrame;
        }
    }

    bool MoveBoxAfterExplosionContact(Point vectorImpulse)
    {
        // The impulse is added to the box's current cell, and the move uses a fixed speed of 4.
        Point pointToMove = GetPoint() + vectorImpulse;
        return MoveToPoint(pointToMove, 4);
    }

    bool MoveBoxAfterContact(GrassCutter gc)
    {
        if (correctInProcess)
            return false;

        if (destroyed)
            return false;

        speed = 0;
        lastVectorMoving = Vector3.zero;

        pointSubject = gc.GetPoint();
        speed = GrassCutter.GetVelocityTotal();
        // A mower standing still does not push the box.
        if (speed == 0f)
            return false;

        pointToMove = new Point(pointSubject.x, pointSubject.z);

        pointBox = getPoint();
        // Only a mower in the box's row or column pushes it. A diagonal contact, such as mower at
        // (3,4) and box at (4,5), is rejected.
        if (pointBox.x != pointToMove.x && pointBox.z != pointToMove.z)
            return false;

        // The box moves away from the mower. For example, a box at (5,2) with the mower at (4,2)
        // goes right to (6,2). The final else also covers a mower that shares the box's cell.
        if (pointBox.x < pointSubject.x)
        {
            lastVectorMoving = Vector3.left;
            pointToMove.x = pointBox.x - 1;
        }
        else if (pointBox.x > pointSubject.x)
        {
            lastVectorMoving = Vector3.right;
            pointToMove.x = pointBox.x + 1;
        }
        else if (pointBox.z > pointSubject.z)
        {
            lastVectorMoving = Vector3.forward;
            pointToMove.z = pointBox.z + 1;
        }
        else
        {
            lastVectorMoving = Vector3.back;
            pointToMove.z = pointBox.z - 1;
        }

        return MoveToPoint(pointToMove, speed);
    }

    public void MoveBoxAfterPortal()
    {
        pointBox = getPoint();
        pointToMove = new Point(pointBox.x, pointBox.z);
        // Continues in the last push direction from the current cell, at the last push speed.
        // Rounding turns the unit vector's components into -1, 0 or 1 cell steps.
        pointToMove.x += Mathf.RoundToInt(lastVectorMoving.x);
        pointToMove.z += Mathf.RoundToInt(lastVectorMoving.z);

        MoveToPoint(pointToMove, speed);
    }

    bool MoveToPoint(Point pointToMove, float speed)
    {
        if (destroyed)
            return false;
        // The target cell must be free; otherwise nothing moves and false is returned.
        bool access = LevelDataController.AccessToMovePoint(pointToMove, true);
        if (!access)
            return false;

        Vector3 posCorrect = new Vector3(pointToMove.x, transform.position.y, pointToMove.z);
        CorrectPos(posCorrect, speed);

        // Grid bookkeeping switches to the target cell as soon as the tween starts, not when it
        // ends.
        LevelDataController.SetFreeCell(point, type);
        point = pointToMove;
        LevelDataController.RegisterCell(pointToMove, type);
        return true;
    }

    void CorrectPos(Vector3 pos, float speed)
    {
        correctInProcess = true;
        pos.x = Mathf.Round(pos.x);
        pos.z = Mathf.Round(pos.z);
        // The tween speed is twice the requested speed, and completecorrect runs when the tween
        // finishes.
        tween.MoveTo(FensaviaTween.Hash("x", pos.x, "y", pos.y, "z", pos.z, "speed", speed * 2), completecorrect);
    }

    void completecorrect()
    {
        Vector3 pos = transform.position;
        // Snaps the final position to whole-cell x and z to remove drift left by the tween.
        pos.x = Mathf.Round(pos.x);
        pos.z = Mathf.Round(pos.z);
        transform.position = pos;
        correctInProcess = false;

    }

    void DisableWater(GameObject waterGO)
    {
        this.waterGO = waterGO;
        Water waterScript = waterGO.gameObject.GetComponent<Water>();
        waterScript.sprayEffect(waterGO.transform.position);
        // Only water flagged failForBox counts this sinking as a failure.
        if (waterScript.failForBox)
        {
            GameControllers.BoxController.RegisterFail();
        }
        // The water's collider is switched off so the water no longer triggers other objects.
        waterGO.GetComponent<BoxCollider>().enabled = false;
        GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation;

        Vector3 newPos = waterGO.transform.position;
        // A y of -0.45 lowers the box into the water cell.
        newPos.y = -0.45f;
        CorrectPos(newPos, 6);

        // This runs right after the tween starts, so the water is hidden and destroy() runs
        // without waiting for the sink to finish.
        CompleteDisableWater();

    }

    void StickInMud(GameObject mudGO)
    {
        Vector3 newPos = mudGO.transform.position;
        // In mud the box settles at ground height and stays. Unlike water, nothing is destroyed;
        // OnTriggerEnter only records a failure.
        newPos.y = 0;
        GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation;
        CorrectPos(newPos, 6);
    }

    void CompleteDisableWater()
    {
        waterGO.SetActive(false);
        destroy();
    }
}
