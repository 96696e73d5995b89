/*
 * A GunTrippleShot whose pool holds powerball bullets, each fired along the cutter's current
 * movement direction and given an extra speed for its child shots.
 */
using UnityEngine;

public class GunPowerball : GunTrippleShot
{
    /// <summary>
    /// Passed to each bullet as the speed of the twelve shots released when it explodes; 18 by
    /// default.
    /// </summary>
    [SerializeField]
    protected byte speedAdditionalBullets = 18;

    protected override void InitBullets()
    {
        for (byte i = 0; i < numBullets; i++)
        {
            BulletPowerballDroneGun bullet = pool.createObject<BulletPowerballDroneGun>(exampleBullet);
            bullet.GetComponent<ObjectAddedInPool>().destroy();
        }
    }
    protected override void ActivateBullet()
    {
        BulletPowerballDroneGun bullet = pool.createObject<BulletPowerballDroneGun>(exampleBullet);
        bullet.Activate(transform.position, GrassCutter.GetVectorMoving(), speedBullets, speedAdditionalBullets);
    }

}
