/*
 * Boss walker that moves to its first waypoint directly, then stops at each later waypoint to fire
 * a ring of pooled bullets before walking on. selectNextPointAndGo only stores the direction flag
 * and sets the "Shot" animator trigger. Shot is not called in this class; when it runs it plays
 * the landing sound, fires one bullet per direction in VECTOR_SHOTS and starts ContinueMoving.
 * ContinueMoving waits half a second, resets the animator and resumes walking through the base
 * class with the stored flag.
 */
using System.Collections;
using UnityEngine;

public class CrazyRivalWalkingBoss : CrazyRivalWalking
{
    /// <summary>
    /// Eight shot directions on the ground plane: the four axes and the four diagonals.
    /// </summary>
    private static readonly Vector3[] VECTOR_SHOTS = new Vector3[]
    {
        new Vector3(0F, 0F, -1F), new Vector3(0F, 0F, 1F),
        Vector3.left, Vector3.right,
        new Vector3(-0.5F, 0F, -0.5F), new Vector3(0.5F, 0F, -0.5F),
        new Vector3(-0.5F, 0F, 0.5F), new Vector3(0.5F, 0F, 0.5F)
    };

    [SerializeField]
    private Animator animator;
    private ObjectsPool pool = new ObjectsPool();
    [SerializeField]
    private Bullet bulletExample;
    [SerializeField]
    private float speedBullets = 12F;

    /// <summary>
    /// Lets the first waypoint be reached without a shot.
    /// </summary>
    private bool firstPoint = true;

    private bool changeVector;
    [SerializeField]
    private GameObject landingSound;
    private WaitForSeconds waitHalfSec;

    public override void selectNextPointAndGo()
    {
        selectNextPointAndGo(true);
    }

    public override void selectNextPointAndGo(bool changeVector = true)
    {
        if (firstPoint)
        {
            firstPoint = false;
            base.selectNextPointAndGo(changeVector);
            return;
        }

        // Kept because the walk resumes later, in ContinueMoving, after the shot sequence.
        this.changeVector = changeVector;
        animator.SetTrigger("Shot");
    }

    protected override void Init()
    {
        waitHalfSec = new WaitForSeconds(0.5f);
        // Creates one bullet per shot direction and releases each through its ObjectAddedInPool
        // component at once, so the pool already holds them before the first Shot.
        for (byte i = 0; i < VECTOR_SHOTS.Length; i++)
        {
            var bullet = pool.createObject<Bullet>(bulletExample);
            bullet.GetComponent<ObjectAddedInPool>().destroy();
        }
    }

    public void Shot()
    {
        // Turning the sound object off and then on makes it re-enable even when it is still active
        // from the last landing.
        landingSound.SetActive(false);
        landingSound.SetActive(true);

        for (byte i = 0; i < VECTOR_SHOTS.Length; i++)
        {
            var bullet = pool.createObject<Bullet>(bulletExample);
            bullet.Init(transform, VECTOR_SHOTS[i], speedBullets);
            bullet.Activate();
        }

        StartCoroutine(ContinueMoving());
    }

    private IEnumerator ContinueMoving()
    {
        yield return waitHalfSec;
        animator.SetTrigger("Default");
        // Calls the base version so the walk continues without triggering another shot.
        base.selectNextPointAndGo(changeVector);
    }
}
