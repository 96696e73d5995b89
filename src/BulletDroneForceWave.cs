/*
 * A drone bullet whose trigger handler hurts rivals and destructible objects, or makes a bush
 * react, without exploding; any other contact not in the skip list, or the lifetime timer started
 * in Activate, ends it in Explode.
 */
using UnityEngine;

public class BulletDroneForceWave : BullletDroneGun
{
    void OnTriggerEnter(Collider other)
    {
        if (PauseGame.Paused || !Game.PlayState)
        {
            return;
        }
        if (Data.GunData.SkipObjectCollide(other.tag, other.name)
            || other.tag.Equals("GrassCutter")
            || other.tag.Equals("BulletDroneGun")
            || other.tag.Equals("ForceFieldGrassCutter")
            || other.name.Equals("RivalGun")
            || other.name.Contains("WindCollider"))  //WindCollider
        {
            return;
        }
        // Unlike the base handler, hits on these tags return without calling Explode, so one wave
        // can strike several targets in a row.
        if (other.tag.Equals("Rival"))
        {
            Rival rival = other.gameObject.GetComponent<Rival>();
            if (!rival.gameObject.activeSelf)
            {
                return;
            }
            rival.Damage(damage);
        }
        else if (other.tag.Equals("DestructibleStaticObj") || other.tag.Equals("DestructibleDynamicalObj"))
        {
            other.GetComponent<DestructibleStaticObj>().Damage(damage);
        }
        else if (other.tag.Equals("NotDestructibleDynamicalObj"))
        {
            var bushDefector = other.GetComponent<BushDefector>();
            if (bushDefector != null)
            {
                bushDefector.ToHaveAGoodLaugh();
            }
        }
        else
        {
            Explode();
        }

    }
}
