/*
 * A drone bullet that, when it explodes, releases twelve smaller shots from its own pool, spread
 * outward on the horizontal plane. Awake sizes the parent's disable delay and then fills the pool.
 * The four-argument Activate records how fast the child shots travel before firing the parent shot
 * through the base Activate.
 */
using UnityEngine;

public class BulletPowerballDroneGun : BullletDroneGun
{

    /// <summary>
    /// Four axis directions, then diagonals at two lengths. Each vector is both the spawn offset
    /// from the explosion and the child's direction, so shorter vectors spawn closer and move
    /// slower: at speed 18 the axis shots move at 18, the 0.5 diagonals at about 12.7 and the 0.25
    /// diagonals at about 6.4.
    /// </summary>
    private static readonly Vector3[] VECTOR_SHOTS = new Vector3[]{
        new Vector3(0,0,-1),
        new Vector3(0,0,1),
        Vector3.left,
        Vector3.right,

        new Vector3(-0.5f,0,-0.5f),
        new Vector3(0.5f,0,-0.5f),
        new Vector3(-0.5f,0,0.5f),
        new Vector3(0.5f,0,0.5f),

        new Vector3(-0.25f,0,-0.25f),
        new Vector3(0.25f,0,-0.25f),
        new Vector3(-0.25f,0,0.25f),
        new Vector3(0.25f,0,0.25f)

    };

    [SerializeField]
    private BullletDroneGun bulletExample;

    private float speedAdditionalBullets = 0;
    private ObjectsPool pool = new ObjectsPool();

    protected override void Awake()
    {
        // Stays alive long enough for the child shots to finish their lifetime before it disables
        // itself; set before the base builds its waits from it.
        delayToDisableBullet = bulletExample.GetMaxTimeLife() + bulletExample.delayToDisableBullet;
        base.Awake();
        InitAdditionalBullets();
    }

    public void Activate(Vector3 pos, Vector3 vector, float speed, float speedAdditionalBullets)
    {
        this.speedAdditionalBullets = speedAdditionalBullets;
        Activate(pos, vector, speed);
    }
    /// <summary>
    /// Creates one shot per direction up front and passes each straight to its
    /// ObjectAddedInPool.destroy, so the objects already exist before the first explosion asks the
    /// pool for them.
    /// </summary>
    private void InitAdditionalBullets()
    {
        foreach (var vector in VECTOR_SHOTS)
        {
            BullletDroneGun bullet = pool.createObject<BullletDroneGun>(bulletExample);
            bullet.GetComponent<ObjectAddedInPool>().destroy();
        }
    }

    protected override void Explode()
    {
        // Checked here because base.Explode sets exploded; without this guard a repeated call
        // would return early in the base but still spawn a second volley.
        if (exploded)
        {
            return;
        }
        base.Explode();
        GenerateShots();
    }

    private void GenerateShots()
    {
        for (byte i = 0; i < VECTOR_SHOTS.Length; i++)
        {
            BullletDroneGun bullet = pool.createObject<BullletDroneGun>(bulletExample);
            bullet.Activate(transform.position + VECTOR_SHOTS[i], VECTOR_SHOTS[i], speedAdditionalBullets);
        }
    }
}
