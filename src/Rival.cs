/*
 * Holds an enemy's health and handles its death and respawn. Awake creates this rival's own
 * explosion effect and respawn timer from Resources and subscribes boomRival to two global events,
 * so either event kills the rival. Damage lowers health, and at zero the object is deactivated and
 * boomRival starts the respawn timer, shows the explosion and registers achievements. OnEnable
 * restores full health on every enable after the first, and deactivates the object again while the
 * respawn timer is still running. Hits marked as coming from a rival's gun give half a second of
 * immunity to further gun hits.
 */
using UnityEngine;
using UnityEngine.Events;

public class Rival : IGameElement
{
    /// <summary>
    /// Shared by all rivals; starting at -10 means the first kill can never count as a double kill.
    /// </summary>
    private static float LastTimeKill = -10f;
    [SerializeField]
    private sbyte numHealth = 1;
    private GameObject explosion;
    public bool useInGame = true;
    private RespawnTimer respawnTimer;
    [SerializeField]
    private byte timeToRespawn = 5;
    private bool firstEnable = true;
    /// <summary>
    /// Copied from the serialized numHealth in Awake, and used to refill health on respawn.
    /// </summary>
    private sbyte maxHealth;
    [SerializeField]
    private Transform pointReincarnation;
    private AnimalWalking animalWalking;
    [SerializeField]
    private HealthIndicator healthGUI;

    private bool immunityFromGunRival;

    public sbyte NumHealth
    {
        get { return numHealth; }
    }

    public bool isBoss
    {
        get
        {
            // Compares the exact GameObject name, so an object whose name differs, for example by
            // a suffix, does not count as a boss.
            return name.Equals("GrassMosterSpittleBoss") || name.Equals("GrassMosterFastBossGold") ||
                   name.Equals("GrassMosterBoxerBig") || name.Equals("GrassMonsterBig") || name.Equals("GrassCrazyMonsterBoss");
        }
    }

    private void Awake()
    {
        maxHealth = numHealth;
        explosion = Instantiate(Resources.Load<GameObject>("SpecialEffects/ExplosionMobile"));
        respawnTimer = Instantiate(Resources.Load<RespawnTimer>("GUI/RespawnTimer"));
        // Copied once in Awake; later changes to useInGame do not reach the timer.
        respawnTimer.usedInGame = useInGame;

        respawnTimer.gameObject.SetActive(false);
        if (pointReincarnation != null)
        {
            respawnTimer.setPointReinc(pointReincarnation);
        }

        respawnTimer.InitTimeToResp(timeToRespawn, name);
        animalWalking = GetComponent<AnimalWalking>();

        EventManager.AddEventListener("atomic_bomb_boom", boomRival);
        EventManager.AddEventListener("DESTOROY_MONSTER_3STARS", boomRival);
    }

    private void Start()
    {
        explosion.SetActive(false);
        if (useInGame)
        {
            // Rivals not used in the game skip this setup.
            type = "Rival";       
            init();
        }
    }

    public float getVelocity()
    {
        if (animalWalking == null)
        {
            return 0f;
        }

        return animalWalking.getVelocity();
    }

    public void goToLastPoint()
    {
        if (animalWalking != null)
            animalWalking.goToLastPoint();
    }

    void OnCollisionEnter(Collision collision)
    {
        // Bumping into another rival, a destructible object, a hedge or anything named with
        // "Monorailgun" sends the rival back to its last point.
        switch (collision.gameObject.tag)
        {
            case "Rival":
                goToLastPoint();
                break;
            case "DestructibleStaticObj":
            case "DestructibleDynamicalObj":
            case "Hedge":
                goToLastPoint();
                break;
        }

        if (collision.gameObject.name.Contains("Monorailgun"))
        {
            goToLastPoint();
        }
    }

    void OnEnable()
    {
        // While the respawn timer runs, any attempt to enable the rival is undone at once.
        if (respawnTimer.enableState)
        {
            gameObject.SetActive(false);
        }
        else
        {
            explosion.SetActive(false);
            if (firstEnable)
            {
                firstEnable = false;
            }
            else
            {
                // The first enable keeps the serialized health; each later enable is a respawn and
                // refills it.
                numHealth = maxHealth;
            }

            // Immunity still set from before the rival went inactive is cleared half a second
            // after it comes back.
            if (immunityFromGunRival)
            {
                Invoke("disableImmunityGun", 0.5f);
            }
        }
    }

    public void explode()
    {
        explosion.transform.position = transform.position;
        explosion.SetActive(true);
    }

    public void Damage(sbyte damage, bool fromGunRival = false)
    {
        // Damage is ignored while the rival waits to respawn.
        if (respawnTimer.enableState)
        {
            return;
        }

        // After a gun hit, further gun hits are ignored until disableImmunityGun runs, half a
        // second later or half a second after a respawn.
        if (fromGunRival && immunityFromGunRival)
        {
            return;
        }

        if (fromGunRival)
        {
            immunityFromGunRival = true;
        }

        // Example: health 3 and damage 2 leaves 1 and shows the bar; a second hit of 2 gives -1
        // and kills the rival.
        numHealth -= damage;
        if (numHealth <= 0)
        {
            // Deactivated before boomRival, which still runs because the respawn timer has not
            // started yet.
            gameObject.SetActive(false);
            boomRival();
        }
        else
        {
            if (fromGunRival)
            {
                Invoke("disableImmunityGun", 0.5f);
            }
            ShowHealth();
        }
    }

    private void ShowHealth()
    {
        if (healthGUI != null)
        {
            healthGUI.ShowHealth(numHealth, maxHealth);
        }
    }

    private void disableImmunityGun()
    {
        immunityFromGunRival = false;
    }

    /// <summary>
    /// Also runs on the two global events; the respawn check stops a rival that is already dead
    /// from being counted twice.
    /// </summary>
    private void boomRival()
    {
        if (respawnTimer.enableState)
        {
            return;
        }

        if (healthGUI != null)
        {
            healthGUI.ResetVisualPart();
        }

        // No explosion effect is shown once the stars are completed.
        if (!GameControllers.GrassController.StarsCompleted)
            explode();
        respawnTimer.startTimeToRespawn(gameObject);
        EventManager.DispatchEvent("disable_mode_bomb_after_boom");
        if (Game.PlayState && !GameControllers.GrassController.StarsCompleted)
        {
            // Any two rival kills less than one second apart count as a double kill, e.g. kills at
            // 10.2 s and 10.9 s.
            if (Time.time - LastTimeKill < 1f)
            {
                AchievementsGame.AchievementsManager.RegisterAction("DOUBLE_KILL");
            }

            LastTimeKill = Time.time;
            AchievementsGame.AchievementsManager.RegisterAction("DESTROYER");
        }
    }

    public void pauseMoving()
    {
        if (animalWalking == null)
        {
            return;
        }

        animalWalking.pause();
    }

    public void continiueMoving()
    {
        if (animalWalking == null)
        {
            return;
        }

        animalWalking.continiueMoving();
    }

    void OnDisable()
    {
        // Only coroutines are stopped here; pending Invoke calls are not cancelled by this.
        StopAllCoroutines();
    }

    private void OnDestroy()
    {
        // Unsubscribes the handlers added in Awake.
        EventManager.RemoveEventListener("atomic_bomb_boom", boomRival);
        EventManager.RemoveEventListener("DESTOROY_MONSTER_3STARS", boomRival);
    }
}
