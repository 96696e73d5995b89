/*
 * Fires a burst of pooled bullets from this object's position along the mower's direction of
 * travel. Awake fills the pool with numBullets bullets, releasing each right after creation. Each
 * accepted Fire starts a coroutine that waits 0.09 s, then activates one bullet every
 * delayBetweenShots.
 */
using UnityEngine;
using System.Collections;

public class GunTrippleShot : IGun
{
    [SerializeField]
    protected BullletDroneGun exampleBullet;

    internal WaitForSecondsRealtime wait009Sec;
    internal WaitForSecondsRealtime wait0Sec;
    internal WaitForSecondsRealtime waitDelayBetweenShots;
    [SerializeField]
    protected byte numBullets = 3;
    [SerializeField]
    protected byte speedBullets = 18;
    [SerializeField]
    protected float delayBetweenShots = 0.1f;
    protected ObjectsPool pool = new ObjectsPool();
    private void Awake()
    {
        waitDelayBetweenShots = new WaitForSecondsRealtime(delayBetweenShots);
        wait0Sec = new WaitForSecondsRealtime(0f);
        wait009Sec = new WaitForSecondsRealtime(0.09f);
        InitBullets();
    }

    protected virtual void InitBullets()
    {
        // Pre-creates the bullets so firing reuses them. Each is released at once through its
        // ObjectAddedInPool component.
        for (byte i = 0; i < numBullets; i++)
        {
            BullletDroneGun bullet = pool.createObject<BullletDroneGun>(exampleBullet);
            bullet.GetComponent<ObjectAddedInPool>().destroy();
        }
    }

    public override void Fire ()
    {
        if (!gameObject.activeSelf)
            return;
        // Ignored unless the game has started, is in play state and is not paused.
        if (!Game.Started || !Game.PlayState || PauseGame.Paused)
            return;
        base.Fire();        
        StartCoroutine(ShootingTheQueue());
    }

    protected virtual IEnumerator ShootingTheQueue()
    {
        byte nShot = 0;
        // The waits are reset before each use because one instance serves every shot and every
        // burst.
        wait009Sec.Reset();
        yield return wait009Sec;
        while (nShot < numBullets)
        {
            ActivateBullet();
            waitDelayBetweenShots.Reset();
            yield return waitDelayBetweenShots;
            nShot++;
        }
    }

    protected virtual void ActivateBullet()
    {
        pool.createObject<BullletDroneGun>(exampleBullet).Activate(transform.position, GrassCutter.GetVectorMoving(), speedBullets);
    }
}
