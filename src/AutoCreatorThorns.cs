/*
 * Spawns thorns at this object's grid cell on a fixed real-time interval while a game runs. The
 * "startGame" event, or OnEnable once Game.Started is set, calls Launch to restart the
 * AutoCreateThorns loop; "gameOver" and OnDisable call Stop. Each tick takes a Thorns from a pool
 * built from the example prefab and places it only when the cell is free or grass.
 */
using UnityEngine;
using System.Collections;
using Modules;

public class AutoCreatorThorns : MonoBehaviour
{

    [SerializeField]
    Thorns example;
    ObjectsPool pool;
    bool launched;
    WaitForSecondsRealtime waitDelay;
    [SerializeField]
    float delay = 0.05f;
    [SerializeField]
    float timeToHiedThorn = 2;

    private void Awake()
    {
        pool = new ObjectsPool();
        EventManager.AddEventListener("startGame", Launch);
        EventManager.AddEventListener("gameOver", Stop);

        // Real-time wait, so spawning keeps its pace whatever Time.timeScale is; delay is read
        // only here, so later changes to it have no effect.
        waitDelay = new WaitForSecondsRealtime(delay);
    }

    private void OnDestroy()
    {
        EventManager.RemoveEventListener("startGame", Launch);
        EventManager.RemoveEventListener("gameOver", Stop);
    }

    private void OnEnable()
    {
        if (Game.Started)
            Launch();
    }

    private void OnDisable()
    {
        Stop();
    }

    void Launch()
    {
        // Stopping first keeps a repeated start from running two spawn loops at once.
        StopAllCoroutines();
        launched = true;
        StartCoroutine(AutoCreateThorns());
    }

    void Stop()
    {
        StopAllCoroutines();
        launched = false;
    }

    IEnumerator AutoCreateThorns()
    {
        while (launched)
        {
            // The same wait instance is reused on every pass, so it must be reset before each
            // yield.
            waitDelay.Reset();
            yield return waitDelay;

            if (launched)
                CreateThorns();
        }
    }

    Point point
    {
        get { return Point.GetPoint(transform); }
    }

    void CreateThorns()
    {
        Point point = this.point;

        if (!LevelDataController.IsFreeOrGrassCell(point))
            return;

        Thorns obj = pool.createObject<Thorns>(example);
        // Thorns keep this object's height and hide themselves timeToHiedThorn seconds after their
        // collider comes on.
        obj.ActivateToPos(new Vector3(point.x, transform.position.y, point.z), timeToHiedThorn);
    }
}
