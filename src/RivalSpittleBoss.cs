/*
 * Stationary boss that fires rings of pooled bullets around itself. On "startGame", or when
 * enabled while the game is running, it sets the "Shot" animator trigger every timeToShot seconds
 * until "gameOver" clears start. Shot is not called in this class; when it runs it fires the ring
 * for the current mode and moves on to the next mode, going back to the first after the last.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RivalSpittleBoss : MonoBehaviour
{
    #region constants

    /// <summary>
    /// Each mode is {starting angle in degrees, number of bullets}.
    /// </summary>
    private static readonly byte[] MODE3 = new byte[] {0, 4};

    private static readonly byte[] MODE4 = new byte[] {45, 4};

    private static readonly byte[] MODE5 = new byte[] {0, 8};

    private static readonly byte[] MODE6 = new byte[] {0, 16};
    /// <summary>
    /// The keys 0 to 3 match the values indexShot takes.
    /// </summary>
    private static readonly Dictionary<byte, byte[]> MODES = new Dictionary<byte, byte[]>
    {
        {0, MODE3},
        {1, MODE4},
        {2, MODE5},
        {3, MODE6},
    };

    #endregion

    [SerializeField]
    private Bullet bulletExample;
    [SerializeField]
    private int timeToShot = 4;

    private WaitForSeconds waitToShot;

    private byte indexShot = 0;
    private ObjectsPool pool = new ObjectsPool();
    [SerializeField]
    private Animator animator;

    [SerializeField]
    private float speedBullets = 18f;

    private bool start = true;

    private void Awake()
    {
        InitBullets();
        animator.StopPlayback();
        EventManager.AddEventListener("startGame", LaunchWork);
        EventManager.AddEventListener("gameOver", StopWork);
        // Built once in Awake, so later changes to timeToShot have no effect.
        waitToShot = new WaitForSeconds(timeToShot);
    }

    private void OnEnable()
    {
        if (Game.PlayState && Game.Started)
        {
            LaunchWork();
        }
    }

    private void InitBullets()
    {
        // 16 is the size of the largest ring, in MODE6.
        for (byte i = 0; i < 16; i++)
        {
            var bullet = pool.createObject<Bullet>(bulletExample);
            bullet.GetComponent<ObjectAddedInPool>().destroy();
        }
    }

    private void LaunchWork()
    {
        start = true;
        StopAllCoroutines();
        StartCoroutine(ShotCycles());
    }

    IEnumerator ShotCycles()
    {
        // The loop ends after its current wait once start is cleared or the object is inactive.
        while (gameObject.activeSelf && start)
        {
            animator.SetTrigger("Shot");
            yield return waitToShot;
        }
    }

    private void StopWork()
    {
        start = false;
    }

    public void Shot()
    {
        byte numRotations = MODES[indexShot][1];
        // Example for MODE4: 4 bullets 90 degrees apart, starting at 45, go out at 45, 135, 225
        // and 315 degrees.
        float delAngleX = 360f / numRotations;
        float angleX = MODES[indexShot][0];
        for (byte i = 0; i < numRotations; i++)
        {
            var bullet = pool.createObject<Bullet>(bulletExample);
            // Each direction is Vector3.right turned about the vertical axis by angleX.
            bullet.Init(transform, Quaternion.AngleAxis(angleX, Vector3.up) * Vector3.right, speedBullets);
            bullet.Activate();
            angleX += delAngleX;
        }

        // Increments and wraps, so modes go 0, 1, 2, 3, 0.
        if ((indexShot = (byte) (indexShot + 1)) >= MODES.Count)
        {
            indexShot = 0;
        }
    }

    public void CompleteAnimation()
    {
    }
    
    private void OnDestroy()
    {
        EventManager.RemoveEventListener("startGame", LaunchWork);
        EventManager.RemoveEventListener("gameOver", StopWork);
    }
}
