/*
 * Flies a missile straight up when it is enabled. After a short delay it steers toward the nearest
 * active rival, and it explodes on contact, on a timeout, or when no rival objects exist.
 * FixedUpdate does the steering only while homing is switched on. If the current target disappears
 * or goes inactive, FixedUpdate looks for a new one. The explosion swaps the rocket body for a
 * shockwave and destroys the missile three seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HomingMissile : MonoBehaviour
{
    [SerializeField]
    private float speedMissile = 12;
    [SerializeField]
    private float speedRotation = 8;
    [SerializeField]
    private float maxTimeLife = 5;
    [SerializeField]
    private Rigidbody rBody;
    [SerializeField]
    private ParticleSystem particlesTrail;
    [SerializeField]
    private GameObject rocketBody;
    [SerializeField]
    private Transform target;
    [SerializeField]
    private Shockwave shockwave;
    private bool homingEnable;
    [SerializeField]
    private float delayToStartHoming = 0.25f;


    void Awake()
    {
        shockwave.gameObject.SetActive(false);
    }

    private void OnEnable() {
        // Launch is vertical; the heading is taken from the transform only once homing starts.
        rBody.velocity = Vector3.up * speedMissile;
        StartCoroutine(EnableHommingTarget());
        StartCoroutine(EndLife());
    }

    private IEnumerator EndLife(){
        yield return new WaitForSeconds(maxTimeLife);
        Explosion();
    }

    private IEnumerator EnableHommingTarget(){
        yield return new WaitForSeconds(delayToStartHoming);
        FindTarget();
    }

    private void FindTarget(){
        // Homing is off during the search so FixedUpdate does not steer toward a stale target
        // meanwhile.
        homingEnable = false;
        GameObject[] rivals = GameObject.FindGameObjectsWithTag("Rival");
        if(rivals.Length == 0){
            Explosion();
            return;
        }
        float minDist = float.PositiveInfinity;
        float distance;
        foreach(GameObject goRival in rivals){
            if(!goRival.activeInHierarchy)
                continue;
            // Squared distance is enough to compare which rival is nearest and avoids a square
            // root.
            distance = (goRival.transform.position - this.transform.position).sqrMagnitude;
            if(distance < minDist){
                minDist = distance;
                target = goRival.transform;
            }
        }
        homingEnable = true;
    }

    private void OnTriggerEnter(Collider other) {
        switch (other.tag)
        {
            case "Rival":
            case "BulletDroneGun":
            case "RivalGun":
            case "Laser":
            case "DestructibleDynamicalObj":
            case "DestructibleStaticObj":
                Explosion();
                break;
        }
    }

    void FixedUpdate()
    {
        if(!homingEnable)
            return;
        if(target == null || !target.gameObject.activeInHierarchy){
            FindTarget();
            return;
        }
        rBody.velocity = this.transform.forward * speedMissile;
        // RotateTowards turns at most speedRotation degrees per physics step, so with 8 the
        // missile needs about 23 steps to reverse direction.
        rBody.MoveRotation(Quaternion.RotateTowards(this.transform.rotation, Quaternion.LookRotation(target.position - this.transform.position), speedRotation));
    }

    private void Explosion(){
        // The lifetime timer and the pending homing start end with the explosion.
        StopAllCoroutines();
        rBody.velocity = Vector3.zero;
        particlesTrail.Stop();
        homingEnable = false;
        // Moving the shockwave to the missile's parent keeps it alive when the missile object is
        // destroyed.
        shockwave.transform.parent = this.transform.parent;
        shockwave.gameObject.SetActive(true);
        rocketBody.SetActive(false);
        Destroy(this.gameObject, 3f);
    }
}
