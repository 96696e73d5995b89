/*
 * Gun beam that reaches from a monster to the nearest "LaserPointContact" obstacle, or to
 * defaultPoitEndGun when there is none. The obstacle list is kept up to date from trigger enter
 * and exit, and every change resizes the beam. A grass cutter, rival or similar object touching
 * the beam is hit only if it is no farther from the fire point than every obstacle. Otherwise the
 * beam starts checking its length again every 0.1 s until a grass cutter leaves it. Destructible
 * objects are destroyed at once, and each hit plays the animation, a particle burst and the spit
 * sound.
 */
using System.Collections;
using System.Collections.Generic;
using Utils;
using UnityEngine;

public class RivalGun : MonoBehaviour
{
    [SerializeField]
    private Animator animator;
    [SerializeField]
    private ParticleEmitter particles;
    [SerializeField]
    private Transform firePoint;
    [SerializeField]
    private Transform bodyGun;
    [SerializeField]
    private Transform monster;
    [SerializeField]
    private float delayToFiled = 1f;
    [SerializeField]
    private Transform defaultPoitEndGun;
    private Vector3 startPositionGun;

    public bool canBreakGate = false;
    private float energyDamage = 0.2f;
    private AudioSource audioSource;
    private List<Transform> obstacles = new List<Transform>();
    private bool updatingGunToObstacles = false;
    private WaitForSecondsRealtime wait01Sec;
    private WaitForSecondsRealtime waitDisableEmit;

    private void Awake()
    {
        audioSource = gameObject.AddComponent<AudioSource>();
        audioSource.loop = false;
        audioSource.playOnAwake = false;
        audioSource.clip = Resources.Load<AudioClip>("Audio/Commics/SPIT");

        // The GameObject is renamed at runtime, whatever name it had in the scene.
        name = "RivalGun";
        wait01Sec = new WaitForSecondsRealtime(0.1f);
        // After each hit, particles are emitted for half of the emitter's minimum particle energy.
        waitDisableEmit = new WaitForSecondsRealtime(particles.minEnergy / 2f);
    }

    void OnTriggerEnter(Collider other)
    {
        switch (other.tag)
        {
            case "GrassCutter":
            case "Rival":
            case "NotDestructibleDynamicalObj":
                activateGun(other.transform);
                break;
            case "LaserPointContact":
                addObstacle(other.transform);
                // The length goes to the nearest listed obstacle, which may be the new one.
                UpdateGunLengthWithMinDist();
                break;
            case "DestructibleStaticObj":
            case "DestructibleDynamicalObj":
                DestructibleStaticObj dso = other.GetComponent<DestructibleStaticObj>();
                if (dso != null)
                {
                    // Damage equal to the object's hit points destroys it in one hit.
                    dso.Damage(dso.GetNumHitPoints());
                }

                break;
        }
    }

    private void OnTriggerExit(Collider other)
    {
        switch (other.tag)
        {
            case "LaserPointContact":
                removeObstacle(other.transform);
                UpdateGunLengthWithMinDist();
                break;
            case "GrassCutter":
                // Ends the polling loop after its next 0.1 s tick.
                updatingGunToObstacles = false;
                break;
        }
    }

    private void addObstacle(Transform obstacle)
    {
        // No duplicates are kept, so removing a transform takes out its only entry.
        if (obstacles.Contains(obstacle))
        {
            return;
        }

        obstacles.Add(obstacle);
    }

    private void removeObstacle(Transform obstacle)
    {
        if (!obstacles.Contains(obstacle))
        {
            return;
        }

        obstacles.Remove(obstacle);
    }

    void OnDisable()
    {
        // On enable the list is empty, so the beam goes back to the default end point.
        obstacles.Clear();
    }

    private void OnEnable()
    {
        UpdateGunLengthWithMinDist();
    }

    private void UpdateGunLengthWithMinDist()
    {
        // Start value for the search; obstacles farther than this are never picked.
        float minDist = 1000000f;
        Transform trans = null;
        float currentDist;
        foreach (Transform tr in obstacles)
        {
            // Distance is measured from the monster here, but from the fire point in activateGun.
            currentDist = Mathem.GetDistance(monster.position, tr.position);
            if (minDist > currentDist)
            {
                minDist = currentDist;
                trans = tr;
            }
        }

        if (trans != null)
        {
            UpdateGunLength(trans.position);
        }
        else
        {
            UpdateGunLength(defaultPoitEndGun.position);
        }
    }

    private void activateGun(Transform subject)
    {
        if (obstacles.Count == 0)
        {
            activate(subject);
            return;
        }

        float distSubject = Mathem.GetDistance(firePoint.position, subject.position);
        float distObject = 1000000f;
        foreach (Transform tr in obstacles)
        {
            float dist = Mathem.GetDistance(firePoint.position, tr.position);
            distObject = Mathf.Min(dist, distObject);
        }

        // A tie goes to the target. Example: target at 2.0 and nearest obstacle at 3.5 means a
        // hit; an obstacle at 1.5 blocks it.
        if (distSubject <= distObject)
        {
            activate(subject);
            return;
        }

        // Each blocked contact starts its own loop, and all of them stop together once the flag is
        // cleared.
        StartCoroutine(UpdateGunToObstacles());
    }

    IEnumerator UpdateGunToObstacles()
    {
        updatingGunToObstacles = true;
        while (updatingGunToObstacles)
        {
            wait01Sec.Reset();
            yield return wait01Sec;
            UpdateGunLengthWithMinDist();
        }
    }

    private void activate(Transform subject)
    {
        GrassCutter gm = subject.gameObject.GetComponent<GrassCutter>();
        if (gm != null)
        {
            gm.crash(energyDamage);
            animate();
            return;
        }

        BushDefector bd = subject.GetComponent<BushDefector>();
        if (bd != null)
        {
            bd.ToHaveAGoodLaugh();
            animate();
            return;
        }

        Rival rival = subject.gameObject.GetComponent<Rival>();
        // Rivals marked useInGame are only turned back; other rivals get damage equal to their
        // health, marked as gun damage.
        if (rival != null && rival.useInGame)
        {
            rival.goToLastPoint();
            return;
        }

        if (rival != null)
        {
            rival.Damage(rival.NumHealth, true);
            animate();
            return;
        }
    }

    private void animate()
    {
        animator.enabled = true;
        AnimatorStateInfo states = animator.GetCurrentAnimatorStateInfo(0);
        // Restarts the current state from its beginning so every hit replays the animation.
        animator.Play(states.fullPathHash, 0, 0f);
        particles.emit = true;
        StartCoroutine(disableEmit());
        // The sound volume is set again before each play.
        VolumeManager.InitLevelVolume(audioSource, VolumeManager.TypeVolume.SOUND);
        audioSource.Play();
    }

    /// <summary>
    /// Disables the emit.
    /// </summary>
    IEnumerator disableEmit()
    {
        waitDisableEmit.Reset();
        yield return waitDisableEmit;
        if (particles != null)
        {
            particles.emit = false;
        }
    }

    private void UpdateGunLength(Vector3 pointContact)
    {
        // Example: a contact 4 units from the monster gives an x scale of 4 and a local x position
        // of 0.5 + 4 / 2 = 2.5.
        float distMonsterLastPointContact = Mathem.GetDistance(monster.position, pointContact);
        bodyGun.localScale = new Vector3(
            distMonsterLastPointContact,
            bodyGun.localScale.y,
            bodyGun.localScale.z
        );
        bodyGun.localPosition = new Vector3(
            0.5f + distMonsterLastPointContact / 2,
            bodyGun.localPosition.y,
            bodyGun.localPosition.z
        );
        // The gun's own transform, which holds its trigger, copies the body's size and place so
        // the trigger matches the visible beam.
        transform.localScale = bodyGun.localScale;
        transform.localPosition = bodyGun.localPosition;
    }
}
