/*
 * Flies a projectile along a set direction, applies its hit to what it enters, and returns to a
 * pool after a short burst. Init stores owner, spawn transform, direction and speed, and Activate
 * places the bullet, sets its velocity and starts a lifetime timer. OnTriggerEnter filters out
 * objects to ignore, applies damage by tag, then calls Boom. Boom, or the timer, hides body and
 * collider and shows particles, and one second later Complete deactivates the bullet and hands it
 * back through ObjectAddedInPool.
 */
using GameControllers;
using System.Collections;
using UnityEngine;

public class Bullet : MonoBehaviour
{
    [SerializeField]
    sbyte damage = 1;

    /// <summary>
    /// Overwritten by every Init call.
    /// </summary>
    float speed = 18;

    [SerializeField]
    private GameObject bodyBullet;
    [SerializeField]
    private GameObject particles;

    Vector3 directionVector;
    Rigidbody rBody;

    [SerializeField]
    BoxCollider boxCollider;

    [SerializeField]
    float maxTimeLife = 2;

    [SerializeField]
    bool killRival;

    Transform parentTransf;
    Transform shotTransform;

    const string GRASS_MOSTER_SPITTLE_BOSS = "GrassMosterSpittleBoss";
    const string BULLET_SPITTLE = "BulletSpittle";
    const string CRAZY_MONSTER_BOSS = "GrassCrazyMonsterBoss";
    const string BULLET_CRAZY_MONSTER_BOSS = "BulletCrazyMonsterBoss";

    /// <summary>
    /// Energy taken from a GrassCutter per hit through crash.
    /// </summary>
    float energyDamage = 0.15f;

    /// <summary>
    /// Set by Boom so the lifetime timer does not explode a bullet that already hit something.
    /// </summary>
    bool boomed = false;

    private void Awake()
    {
        rBody = GetComponent<Rigidbody>();
        // The bullet starts hidden and only appears through Activate.
        gameObject.SetActive(false);
    }

    public void Init(Transform parentTransf, Vector3 vector, float speedBullet)
    {
        this.parentTransf = parentTransf;
        // With this overload the bullet spawns at its owner's position.
        shotTransform = parentTransf;
        directionVector = vector;
        speed = speedBullet;
    }

    public void Init(Transform parentTransf, Transform shotTransform, Vector3 vector, float speedBullet)
    {
        this.parentTransf = parentTransf;
        this.shotTransform = shotTransform;
        directionVector = vector;
        speed = speedBullet;
    }

    private void OnTriggerEnter(Collider other)
    {
        if (PauseGame.Paused || !Game.PlayState)
            return;

        // скипу объекты с которыми не следует изаимодействовать
        if ((!other.tag.Equals("GrassCutter") && Data.GunData.SkipObjectCollide(other.tag, other.name)) ||
                other.name.Contains(transform.name) && other.GetComponent<Bullet>().parentTransf.Equals(parentTransf))
            return;


        //исключаю ситуации, когда враги сражаются между собой, если только сражаться не должны
        if (!killRival && other.tag.Equals("Rival"))
            return;

        //пуля на летит в стену или в любой другой предмет
        if (other.tag.Equals("Stone") || other.tag.Equals("Driftwood") || other.tag.Equals("Spray")
                || other.name.Contains("WindCollider"))
            return;

        //выстрелы паука Босса не взаимодействуют с самим пауком боссом
        if (killRival && gameObject.name.Contains(BULLET_SPITTLE) && other.name.Contains(GRASS_MOSTER_SPITTLE_BOSS))
            return;

        //выстрелы очерь яднова Босса не взаимодействуют с самим боссом
        if (killRival && gameObject.name.Contains(BULLET_CRAZY_MONSTER_BOSS) && other.name.Contains(CRAZY_MONSTER_BOSS))
            return;

        // By here skipped tags, walls, rival-on-rival hits without killRival and a boss's own
        // shots have returned; any other collider, even one with an unlisted tag, still makes the
        // bullet explode below.
        switch (other.tag)
        {
            case "GrassCutter":
            case "Rival":
            case "NotDestructibleDynamicalObj":
                // Other bullets from the same owner were already skipped above by name and
                // parentTransf.
                if (gameObject.Equals(other.gameObject))
                    break;

                DestroyObj(other.gameObject);
                break;

            case "DestructibleStaticObj":
            case "DestructibleDynamicalObj":
                other.GetComponent<DestructibleStaticObj>().Damage(damage);
                break;

            case "Shit":
                other.GetComponent<ShitAnimal>().ActivateShockWave();
                break;
        }

        Boom();
    }

    void DestroyObj(GameObject subject)
    {
        // Tried in order GrassCutter, then Rival only when killRival, then BushDefector; the first
        // component found takes the hit and the rest are skipped.
        GrassCutter grassCutter = subject.gameObject.GetComponent<GrassCutter>();
        if (grassCutter != null)
        {            
            grassCutter.crash(energyDamage);
            return;
        }

        if (killRival)
        {
            Rival rival = subject.gameObject.GetComponent<Rival>();
            if (rival != null)
            {
                rival.Damage(damage, true);
                return;
            }
        }

        BushDefector burner = subject.GetComponent<BushDefector>();
        if (burner != null)
        {
            burner.ToHaveAGoodLaugh();
            return;
        }
    }

    public void Activate()
    {
        // Needs a prior Init, since shotTransform is only set there.
        transform.position = shotTransform.position;

        particles.SetActive(false);
        gameObject.SetActive(true);
        bodyBullet.SetActive(true);
        boxCollider.enabled = true;

        // directionVector is not normalized here, so its length scales the speed; a unit vector
        // with speed 18 moves 18 units per second.
        rBody.velocity = directionVector * speed;
        transform.rotation = Quaternion.LookRotation(directionVector);

        boomed = false;

        // After maxTimeLife seconds without a hit the bullet explodes by itself.
        StartCoroutine(BoomInvoke(maxTimeLife));
    }

    IEnumerator BoomInvoke(float delay)
    {
        yield return new WaitForSeconds(delay);
        if (!boomed)
            Boom();
    }

    public void Boom()
    {
        boomed = true;

        EventManager.DispatchEvent("cameraShakeHalf");

        rBody.velocity = Vector3.zero;

        particles.SetActive(true);
        bodyBullet.SetActive(false);
        boxCollider.enabled = false;

        // The burst particles show for one second before Complete.
        StartCoroutine(CompleteInvoke(1));
    }

    IEnumerator CompleteInvoke(float delay)
    {
        yield return new WaitForSeconds(delay);
        if (gameObject.activeSelf)
            Complete();
    }

    void Complete()
    {
        particles.SetActive(false);
        gameObject.SetActive(false);
        // Pooled bullets are handed back; a bullet without ObjectAddedInPool just stays inactive.
        ObjectAddedInPool poolObj = GetComponent<ObjectAddedInPool>();
        if (poolObj != null)
        {
            poolObj.destroy();
        }
    }
}
