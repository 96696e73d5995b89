/*
 * A game element that takes hit-point damage and is destroyed at zero. Each Damage call lowers hit
 * points; while some remain it plays a random hit clip and updates the health indicator, otherwise
 * it plays a random crash clip and starts DestroyObject. DestroyObject shows the explosion at its
 * original height, disables the collider and bodies, shakes the camera, and releases the grid cell
 * or dynamic-obstacle registration. After a delay it runs destroy() and removes the GameObject.
 * isStaticObj selects both the element type and the way the object is unregistered.
 */
using UnityEngine;
using System.Collections;
using GameElements;

public class DestructibleStaticObj : IGameElement
{
    [SerializeField]
    private sbyte numHitPoint = 1;
    /// <summary>
    /// Set in Awake from the serialized numHitPoint, so the indicator can show current hit points
    /// against the starting value.
    /// </summary>
    private sbyte maxHitPoint = 1;
    [SerializeField]
    private GameObject[] bodies;
    [SerializeField]
    private ParticleSystem explosion;
    [SerializeField]
    private AudioSource audioSource;
    [SerializeField]
    private AudioClip[] audioClipsHit;
    [SerializeField]
    private AudioClip[] audioClipsCrashes;
    private BoxCollider boxCollider;
    [SerializeField]
    private HealthIndicator healthIndicator;
    [SerializeField]
    private bool SkipFreeCellWhenDestroy;
    private float explosionY;
    void Awake()
    {
        maxHitPoint = numHitPoint;
        boxCollider = GetComponent<BoxCollider>();
        explosionY = explosion.gameObject.transform.position.y;
    }

    // Use this for initialization
    void Start()
    {
        // The element type must be chosen before init(), based on whether the object is static.
        if (isStaticObj)
            type = GameElementsList.DESCTRUCTIBLE_STATIC_OBJECT;
        else
            type = GameElementsList.DESCTRUCTIBLE_DYNAMICAL_OBJECT;
        init();
    }

    public sbyte GetNumHitPoints()
    {
        return numHitPoint;
    }

    public void Damage(sbyte numDamage)
    {
        VolumeManager.InitLevelVolume(audioSource, VolumeManager.TypeVolume.SOUND);
        // The check is > 0, so overkill also destroys the object. For example, 2 damage on 1 hit
        // point leaves -1, and the crash branch runs.
        numHitPoint -= numDamage;
        if (numHitPoint > 0)
        {
            if (healthIndicator != null)
            {
                healthIndicator.ShowHealth(numHitPoint, maxHitPoint);
            }
            audioSource.clip = RandomClipHits;
            audioSource.Play();
        }
        else
        {
            audioSource.clip = RandomClipCrashes;
            audioSource.Play();
            StartCoroutine(DestroyObject());
            if (healthIndicator != null)
            {
                healthIndicator.gameObject.SetActive(false);
            }
        }

    }

    AudioClip RandomClipHits
    {
        get
        {
            // The int overload of Random.Range excludes the upper bound, so any index from 0 to
            // Length - 1 can be picked.
            return audioClipsHit[UnityEngine.Random.Range(0, audioClipsHit.Length)];
        }
    }

    AudioClip RandomClipCrashes
    {
        get
        {
            return audioClipsCrashes[UnityEngine.Random.Range(0, audioClipsCrashes.Length)];
        }
    }

    IEnumerator DestroyObject()
    {
        // Restores the explosion's height captured in Awake, in case it moved with the object
        // since then.
        if(explosion.gameObject.transform.position.y != explosionY)
        {
            explosion.gameObject.transform.position = new Vector3(explosion.gameObject.transform.position.x, explosionY, explosion.gameObject.transform.position.z);
        }
        explosion.gameObject.SetActive(true);
        boxCollider.enabled = false;
        if (gameObject.name.Contains("Quadrocopter"))
            AchievementsGame.AchievementsManager.RegisterAction("QUADRACOPTER");
        EventManager.DispatchEvent("cameraShake");
        foreach (GameObject body in bodies)
        {
            body.SetActive(false);
        }
        // A moving object is paused so it stops walking while the explosion plays.
        if (!isStaticObj)
        {
            AnimalWalking animal = GetComponent<AnimalWalking>();
            if(animal != null)
            {
                animal.pause();
            } 
        }
        if (isStaticObj)
        {
            // With SkipFreeCellWhenDestroy set, a static object's cell stays registered after
            // destruction.
            if(!SkipFreeCellWhenDestroy)
                LevelDataController.SetFreeCell(point, type);
        }
        else
        {
            LevelDataController.UnRegisterDynamicalObstacle(this);
        }
        // Objects whose name contains BoxDistr are removed after 2 seconds; all others after 5.
        if (gameObject.name.Contains("BoxDistr"))
            yield return new WaitForSeconds(2f);
        else
            yield return new WaitForSeconds(5f);
        destroy();
        Destroy(gameObject);
    }
}
