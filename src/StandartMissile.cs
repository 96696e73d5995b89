/*
 * Fires a missile in the player's current moving direction when it is enabled. It faces the
 * missile toward one of four compass headings and explodes on contact with many object kinds or
 * after maxTimeLife seconds. The explosion stops the missile, shows the shockwave and destroys the
 * missile three seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class StandartMissile : MonoBehaviour
{
    [SerializeField]
    private float speedMissile = 12;
    [SerializeField]
    private float maxTimeLife = 5;
    [SerializeField]
    private Rigidbody rBody;
    [SerializeField]
    private ParticleSystem particlesTrail;
    [SerializeField]
    private GameObject rocketBody;
    [SerializeField]
    private Shockwave shockwave;

    void Awake()
    {
        shockwave.gameObject.SetActive(false);
    }

    private static Dictionary<string, int> hq; 



    private void OnEnable() {
        // Velocity is copied from the player's moving vector at launch and does not change
        // afterwards.
        rBody.velocity = GrassCutter.GetVectorMoving() * speedMissile;
        // The heading follows the velocity's sign: positive X gives 90 degrees, negative X gives
        // 270, negative Z gives 180, and anything else gives 0, including a zero vector.
        if(rBody.velocity.x > 0)
            this.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
        else if(rBody.velocity.x < 0)
            this.transform.rotation = Quaternion.Euler(0f, 270f, 0f);
        else if(rBody.velocity.z < 0)
            this.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
        else
            this.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        StartCoroutine(EndLife());
    }

    private IEnumerator EndLife(){
        yield return new WaitForSeconds(maxTimeLife);
        Explosion();
    }

    private void OnTriggerEnter(Collider other) {
        // Unlike the homing missile, this one also explodes on non-destructible objects and
        // borders.
        switch (other.tag)
        {
            case "Rival":
            case "BulletDroneGun":
            case "RivalGun":
            case "Laser":
            case "DestructibleDynamicalObj":
            case "DestructibleStaticObj":
            case "NotDestructibleDynamicalObj":
            case "Border":
                Explosion();
                break;
        }
    }

    private void Explosion(){
        // The lifetime timer ends with the explosion.
        StopAllCoroutines();
        rBody.velocity = Vector3.zero;
        particlesTrail.Stop();
        // The shockwave is moved up to the missile's parent so it outlives the destroyed missile.
        shockwave.transform.parent = this.transform.parent;
        shockwave.gameObject.SetActive(true);
        rocketBody.SetActive(false);
        Destroy(this.gameObject, 3f);
    }
    
}
