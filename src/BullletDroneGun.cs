/*
 * A pooled projectile. Activate places it, sets its velocity and schedules Explode after
 * maxTimeLife seconds, and the collider is switched on only after the end of the frame. On trigger
 * contact it applies damage according to the other collider's tag and then explodes. Explode stops
 * the body, shows the explosion, plays the sound and shakes the camera. DisableBullet then hides
 * the object after delayToDisableBullet and hands it to ObjectAddedInPool.destroy.
 */
using System;
using UnityEngine;
using System.Collections;

public class BullletDroneGun : MonoBehaviour
{
    [SerializeField]
    private GameObject body;
    [SerializeField]
    private GameObject explosion;
    [SerializeField]
    private Rigidbody rBody;
    [SerializeField]
    private BoxCollider boxCollider;

    [SerializeField]
    protected sbyte damage = 1;
    private Vector3 curVelocity;
    [SerializeField]
    private float maxTimeLife = 5;
    [SerializeField]
    protected AudioSource audioSource;
    WaitForEndOfFrame waitForEndOfFrame;
    protected bool exploded = false;

    /// <summary>
    /// Read only in Awake, where the wait is built from it, so later changes have no effect; a
    /// subclass must set it before calling base.Awake.
    /// </summary>
    public float delayToDisableBullet = 1;
    WaitForSeconds waitDisableBulelt;

    protected virtual void Awake()
    {
        waitForEndOfFrame = new WaitForEndOfFrame();
        waitDisableBulelt = new WaitForSeconds(delayToDisableBullet);
    }

    public void Activate(Vector3 pos, Vector3 vector, float speed)
    {
        // Kept off until EnableCollider runs after the frame ends, so the shot does not trigger on
        // whatever overlaps its spawn point.
        boxCollider.enabled = false;
        exploded = false;
        gameObject.SetActive(true);
        if (explosion != null)
        {
            explosion.SetActive(false);
        }
        body.SetActive(true);
        transform.position = pos;
        curVelocity = vector * speed;
        rBody.velocity = curVelocity;
        // Lifetime limit: a shot that hits nothing still explodes after maxTimeLife seconds, 5 by
        // default. Explode cancels this pending call when it runs earlier.
        Invoke("Explode", maxTimeLife);
        StartCoroutine(EnableCollider());
    }

    private IEnumerator EnableCollider()
    {
        yield return waitForEndOfFrame;
        boxCollider.enabled = true;
    }

    public float GetMaxTimeLife()
    {
        return maxTimeLife;
    }

    protected virtual void Explode()
    {
        // Both the timer and a trigger can reach this method, so the exploded flag turns any
        // second call into a no-op.
        if (exploded)
        {
            return;
        }
        CancelInvoke("Explode");
        exploded = true;
        curVelocity = Vector3.zero;
        rBody.velocity = curVelocity;
        if (explosion != null)
        {
            explosion.SetActive(true);
        }
        body.SetActive(false);
        StartCoroutine(DisableBullet());
        boxCollider.enabled = false;
        VolumeManager.InitLevelVolume(audioSource, VolumeManager.TypeVolume.SOUND);
        audioSource.Play();
        EventManager.DispatchEvent("cameraShakeHalf");
    }

    private IEnumerator DisableBullet()
    {
        if (gameObject.activeSelf)
        {
            yield return waitDisableBulelt;
            if (this.gameObject != null)
            {
                gameObject.SetActive(false);
                if (explosion != null)
                {
                    explosion.SetActive(false);
                }
                body.SetActive(true);
                GetComponent<ObjectAddedInPool>().destroy();
            }
        }
    }

    void OnDestroy()
    {
        StopAllCoroutines();
    }

    void OnTriggerEnter(Collider other)
    {
        if (PauseGame.Paused || !Game.PlayState)
        {
            return;
        }
        print(other.name);
        if (Data.GunData.SkipObjectCollide(other.tag, other.name)
            || other.tag.Equals("GrassCutter")
            || other.tag.Equals("BulletDroneGun")
            || other.tag.Equals("ForceFieldGrassCutter")
            || other.name.Equals("RivalGun")
            || other.name.Contains("WindCollider"))  //WindCollider
        {
            return;
        }
        // Tags not listed fall through the switch, so any contact that is not skipped ends in
        // Explode; only an inactive rival returns before exploding.
        switch (other.tag)
        {
            case "Rival":
                Rival rival = other.gameObject.GetComponent<Rival>();
                if (!rival.gameObject.activeSelf)
                {
                    return;
                }
                rival.Damage(damage);
                break;
            case "DestructibleStaticObj":
            case "DestructibleDynamicalObj":
                other.GetComponent<DestructibleStaticObj>().Damage(damage);
                break;
            case "NotDestructibleDynamicalObj":
                var bushDefector = other.GetComponent<BushDefector>();
                if (bushDefector != null)
                {
                    bushDefector.ToHaveAGoodLaugh();
                }
                break;
        }
        Explode();

    }

    void FixedUpdate()
    {
        if (!gameObject.activeSelf)
        {
            return;
        }
        // Dividing by timeScale keeps the shot's real-time speed constant while the game is
        // slowed: at timeScale 0.5 a stored velocity of 10 is applied as 20.
        rBody.velocity = curVelocity / Time.timeScale;
    }
}
