/*
 * Drives the player's mower. Collisions and trigger zones drain fuel through a FuelController, cut
 * grass and other elements, sink the mower into mud, or drop it into pits and water, after which
 * it respawns at the start point. Awake adds the movement, fuel and tween components at runtime
 * and records the rigidbody's constraints and gravity, so LivenUp can restore them after a fall or
 * mud. The last instance to wake is kept in a static field, and the static accessors read it so
 * other code can query position, velocity and fuel without a reference. Hazards are skipped during
 * a one-second post-respawn invulnerability and while the additional settings grant
 * invulnerability. Movement is paused by setting the static Block flags on both move controllers.
 */
using UnityEngine;
using System.Collections;
using GrassCutters.Controllers;
using System;

public class GrassCutter : MonoBehaviour, IGoingObjects 
{        
    /// <summary>
    /// These are the event names dispatched when the mower is pushed out of mud and when it leaves
    /// mud.
    /// </summary>
    public static string EVENT_CONTACT_MUD = "EVENT_CONTACT_MUD";
    public static string I_AM_NOT_IN_MUD = "I_AM_NOT_IN_MUD";


    private GrassCutterAddiotionalSettings additionalSettings;    
    private SpEffectGrassCut spEffectGrassCut, spEffectDriftwoodCut, spEffectSand;
    public AudioController audioController;
    private Rigidbody rBody;
    private MoveControllerGrCut moveController;
    private FuelController fuelController;
    /// <summary>
    /// Set in Awake to the last instance awakened. Some static methods check it for null and return
    /// a default, while others use it directly.
    /// </summary>
    static private GrassCutter root;
    private Powerups.ForceField forceField;
    private Powerups.ForceFieldBlue forceFieldBlue;
    private Powerups.ExplosionWave shockwavePowerup;
    private BombWithTimer exampleBombWithTimer;

    [SerializeField]
    private Transform bodyForRotate;
    /// <summary>
    /// Captured in Awake from the rigidbody. LivenUp restores it after a fall or mud has cleared
    /// the constraints, and defaultGravity plays the same role for gravity.
    /// </summary>
    private RigidbodyConstraints rigidbodyConstraints;
    private bool defaultGravity;
    private BoxCollider boxCollider;
    private AnimLawnMover animLawnMover;
    /// <summary>
    /// True for one second after each LivenUp, and crash returns early while it is set.
    /// </summary>
    private bool invulnerability;

    FensaviaTween tween;
    /// <summary>
    /// Handle of the pending CorrectPos coroutine. It is kept so a new collision exit can stop the
    /// old one before starting another.
    /// </summary>
    Coroutine correctPos;
    WaitForSeconds wait01Sec;
    /// <summary>
    /// The mud the mower is currently in; non-null means in mud. MudDisable and LivenUp clear it.
    /// </summary>
    private Mud mud;
    private WaitForSeconds waitSec;

    void Awake()
    {
        wait01Sec = new WaitForSeconds(0.1f);
        waitSec = new WaitForSeconds(1f);
        tween = gameObject.AddComponent<FensaviaTween>();
        // Strips the clone suffix, so the substring checks in IsMillitary, IsSport, IsRacing and
        // IsGraffiti and the pack lookup in IsSuperHero see the prefab name.
        gameObject.name = gameObject.name.Replace("(Clone)", string.Empty);
        boxCollider = GetComponent<BoxCollider>();
        animLawnMover = GetComponentInChildren<AnimLawnMover>();
        EventManager.AddEventListener("startGame", StartGame);
        initSpEffects();
        audioController = gameObject.GetComponent<AudioController>();
        // The movement and fuel components are added here rather than taken from the prefab. The
        // fuel controller receives this instance, and the mover receives the body it should
        // rotate.
        moveController = gameObject.AddComponent<MoveControllerGrCut>();
        moveController.SetBodyToRotate(bodyForRotate);
        fuelController = gameObject.AddComponent<FuelController>();
        fuelController.Init(this);
        rBody = gameObject.GetComponent<Rigidbody>();
        rigidbodyConstraints = rBody.constraints;
        defaultGravity = rBody.useGravity;
        // A mower woken later replaces this reference, so the static accessors follow the most
        // recent one.
        root = this;
        InitForceFields();
        InitBombWithTimer();
        // Expects the settings component on the same object and hands it the move controller.
        additionalSettings = GetComponent<GrassCutterAddiotionalSettings>();
        additionalSettings.Init(moveController);       
    }

    void InitForceFields()
    {
        // Each powerup is instantiated from Resources as its own object, not parented to the
        // mower. Start then hides both force fields.
        forceField = Instantiate(Resources.Load<Powerups.ForceField>("Powerups/ForceField"));
        forceFieldBlue = Instantiate(Resources.Load<Powerups.ForceFieldBlue>("Powerups/ForceFieldBlue"));
        forceFieldBlue.Init();
        // The ExplosionWave is taken from a child of the instantiated Shockwave prefab.
        shockwavePowerup = Instantiate(Resources.Load<Shockwave>("Powerups/ShockwaveGrassCutter")).GetComponentInChildren<Powerups.ExplosionWave>();
        shockwavePowerup.Init();
    }

    void InitBombWithTimer()
    {
        EventManager.AddEventListener("USE_BOMB_DETONATE", UseBombWithTimer);
        exampleBombWithTimer = Resources.Load<BombWithTimer>("Powerups/BombWithTimer");
    }

    void Start()
    {
        // Places the mower at the start point and hides both force fields until a powerup turns
        // them on.
        transform.position = StartPoint.GetPosition();
        forceField.gameObject.SetActive(false);
        forceFieldBlue.gameObject.SetActive(false);
    }
    
    void UseBombWithTimer()
    {
        BombWithTimer bomb = Instantiate(exampleBombWithTimer);
        Modules.Point p = GetPoint();
        // Puts the bomb at the mower's grid point at height zero.
        bomb.transform.position = new Vector3(p.x, 0, p.z);
        bomb.Activate();
    }
    
    static internal void AddLamp()
    {
        if (root == null)
            return;
        root.addLamp();
    }

    void addLamp()
    {
        GameObject lampPref = Resources.Load<GameObject>("GameElements/AdditionalElements/CharacterLight");
        Transform lamp = Instantiate(lampPref.transform);
        // Parents the light to the mower and centres it horizontally, keeping the prefab's own
        // height.
        lamp.parent = transform;
        lamp.localPosition = new Vector3(0, lamp.localPosition.y, 0);
    }

    void StartGame()
    {
        // Starts movement through the start_move event and animates an AnimalAnimator child if one
        // exists.
        EventManager.DispatchEvent("start_move");
        AnimalAnimator animalAnim = GetComponentInChildren<AnimalAnimator>(); 
        if (animalAnim != null)
            animalAnim.startAnimate();
    }

    void initSpEffects()
    {
        SpEffectGrassCut[] spEffGrCuts = gameObject.GetComponentsInChildren<SpEffectGrassCut>();
        for (int i = 0; i < spEffGrCuts.Length; i++)
        {
            // Effects are matched by child object name. A child with any other name is ignored,
            // and a missing name leaves its field null.
            switch (spEffGrCuts[i].name)
            {
                case "SpEffGrassCut":
                    spEffectGrassCut = spEffGrCuts[i];
                    break;
                case "SpEffGrassDriftwood":
                    spEffectDriftwoodCut = spEffGrCuts[i];
                    break;
                case "SpEffSand":
                    spEffectSand = spEffGrCuts[i];
                    break;
            }
        }
    }

    public bool forceFieldEnabled
    {
        get{
            return forceField.activeSelf;
        }
    }

    public bool forceFieldBlueEnabled
    {
        get
        {
            return forceFieldBlue.activeSelf;
        }
    }

    /// <summary>
    /// Both invulnerability flags skip everything, including the camera shake. The blue field
    /// absorbs every hit without being spent, and the normal field absorbs one hit and is
    /// destroyed. Only when neither is active is energyDamage passed to FuelController.Mulct.
    /// </summary>
    public void crash(float energyDamage)
    {
        if(invulnerability || invulnerabilityAdditionalSettings)
            return;
        EventManager.DispatchEvent("cameraShake");
        
        if (forceFieldBlueEnabled)
        {
            return;
        }

        if (forceFieldEnabled)
        {
            forceField.DestroyForceField();
            return;
        }        
        fuelController.Mulct(energyDamage);
    }

    public bool invulnerabilityAdditionalSettings
    {
        get
        {
            return additionalSettings.Invulnerability;
        }
    }

    void OnCollisionEnter(Collision collision)
    {
        switch (collision.gameObject.tag)
        {
            case "Rival":
                Rival rival = collision.gameObject.GetComponent<Rival>();
                if (rival.isBoss)
                {
                    // Against a boss the damage depends on current fuel. With fuel 0.8, crash gets
                    // 0.45, the amount above 0.35. With 0.25, it gets 0.10, the amount above 0.15.
                    // At 0.15 or less, it gets a flat 0.4. A non-boss rival always passes 0.2.
                    float energyEff = fuelController.GetNumFuel();
                    if (energyEff > 0.35f)
                    {
                        crash(energyEff - 0.35f);
                    }
                    else if (energyEff > 0.15)
                    {
                        crash(energyEff - 0.15f);
                    }
                    else
                    {
                        crash(0.4f);
                    }
                }
                else
                {
                    crash(0.2f);
                }

                // The rival is damaged and the achievement recorded on every rival contact, even
                // when crash returned early.
                rival.Damage(9, false);
                AchievementsGame.AchievementsManager.RegisterAction("KAMIKAZE");
                audioController.playDriftwood();
                EventManager.DispatchEvent("cameraShake");
                break;
            case "DestructibleStaticObj":
            case "DestructibleDynamicalObj":
                // Destructible objects take damage only while the settings grant invulnerability.
                // Both tags are looked up as DestructibleStaticObj, and an object without that
                // component is skipped.
                if (invulnerabilityAdditionalSettings)
                {
                    DestructibleStaticObj ds = collision.gameObject.GetComponent<DestructibleStaticObj>();
                    if (ds != null)
                        ds.Damage(10);
                }
                break;
        }
    }

    void OnCollisionExit(Collision collision)
    {
        switch (collision.gameObject.tag)
        {
            case "NotDestructibleDynamicalObj":
            case "DestructibleDynamicalObj":
                // Restarts the 0.1 s delay, so only the last exit in a burst triggers a position
                // correction.
                if (correctPos != null)
                    StopCoroutine(correctPos);
                correctPos = StartCoroutine(CorrectPos());
                break;
        }
    }
    
    IEnumerator CorrectPos()
    {
        yield return wait01Sec;
            moveController.correctPosition(true);
        correctPos = null;
    }

    void OnTriggerEnter(Collider other)
    {
        switch (other.tag)
        {
            case "Water":
                // Water starts a fall with a spray effect, and the Fall tag starts the same fall
                // without one.
                fallIntoPit(other, true);
                AchievementsGame.AchievementsManager.RegisterAction("DIVER");
                break;
            case "Grass":
                cutGO(other.gameObject, spEffectGrassCut);
                audioController.playGrassCut();
                break;
            case "Driftwood":
                cutGO(other.gameObject, spEffectDriftwoodCut);
                // Driftwood is always cut and counted for the achievement, but it costs 0.1 fuel,
                // with sound and shake, only when not invulnerable.
                if(!invulnerabilityAdditionalSettings)
                {
                    fuelController.Mulct(0.1f);
                    audioController.playDriftwood();
                    EventManager.DispatchEvent("cameraShake");
                }
                AchievementsGame.AchievementsManager.RegisterAction("I_AM_IN_THE_TANK");
                break;
            case "Spray":
                // Disables the spray's collider first, so the same object cannot enter the trigger
                // again while it is being cut.
                other.gameObject.GetComponent<BoxCollider>().enabled = false;
                other.gameObject.GetComponent<Spray>().cut();
                AchievementsGame.AchievementsManager.RegisterAction("I_AM_IN_THE_TANK");
                if (!invulnerabilityAdditionalSettings)
                {
                    fuelController.Mulct(0.1f);
                    audioController.playDriftwood();
                    EventManager.DispatchEvent("cameraShake");
                }
                break;
            case "Stone":
                if (!invulnerabilityAdditionalSettings)
                {
                    fuelController.Mulct(0.1f);
                    audioController.playDriftwood();
                    EventManager.DispatchEvent("cameraShake");
                }
                break;
            case "Fall":
                fallIntoPit(other, false);
                break;
            case "Ivy":
                if (!invulnerabilityAdditionalSettings)
                {
                    fuelController.Mulct(0.1f);
                    audioController.playStone();
                    // Ivy and Sand switch the mover to its middle mode, and OnTriggerExit returns
                    // it to normal.
                    moveController.setMidleMode();
                    EventManager.DispatchEvent("cameraShake");
                }
                break;
            case "Sand":
                AchievementsGame.AchievementsManager.RegisterAction("OFF_ROAD_VEHICLE");
                if (!invulnerabilityAdditionalSettings)
                {
                    moveController.setMidleMode();
                    spEffectSand.push();
                }
                break;
            case "Mud":
                // An invulnerable mower passes through mud untouched.
                if (invulnerabilityAdditionalSettings)
                    break;
                AchievementsGame.AchievementsManager.RegisterAction("PIG");
                // Makes the collider a trigger so the mower no longer collides physically while it
                // sinks. MudDisable and LivenUp set it back.
                boxCollider.isTrigger = true;
                // The current direction is saved so DispatchContactMudAfterDelay can resume it.
                string vector = moveController.GetCurrentVector();
                mud = other.GetComponent<Mud>();
                if (mud != null)
                {
                    mud.sprayEffect();
                }
                // Blocks both movers and drops the constraints, then tweens the mower to the mud's
                // centre. It sinks 0.15 below its height at half normal speed, ignoring time
                // scale.
                MoveController.Block = true;
                MoveControllerGrCut.Block = true;
                moveController.stop();                
                rBody.constraints = RigidbodyConstraints.None;
                tween.MoveTo(FensaviaTween.Hash(
                    "x", other.transform.position.x,
                    "y", transform.position.y - 0.15f,
                    "z", other.transform.position.z,
                    "speed", moveController.GetNormalVelocity()/2,
                    "ignoretimescale", true
                    ));
                // A mower whose settings are fromMud or superhero escapes once, while the special
                // setting is unused, after 0.5 s of real time. Any other mower loses 0.25 fuel and
                // respawns after 1 s of real time.
                if ((additionalSettings.GetTypeAdditionalSettings().Equals(GrassCutterAddiotionalSettings.TypeAdditionalSettings.fromMud) || additionalSettings.GetTypeAdditionalSettings().Equals(GrassCutterAddiotionalSettings.TypeAdditionalSettings.superhero)) && !additionalSettings.SpecialSettingUsed)
                {
                    StartCoroutine(DispatchContactMudAfterDelay(0.5f, vector));
                }
                else {
                    fuelController.Mulct(0.25f);
                    StartCoroutine(LivenupAfterDelay(1f));
                    audioController.playDriftwood();
                }
                break;
        }

        // Checked by name, apart from the tag switch, so it also adds to the tag cases; an
        // invulnerable mower is spared as by the other hazards.
        if (other.name.Contains("Quadrocopter") && !invulnerabilityAdditionalSettings)
        {
            fuelController.Mulct(0.1f);
            EventManager.DispatchEvent("cameraShake");
            audioController.playStone();
        }
    }        

    IEnumerator LivenupAfterDelay(float delay)
    {
        yield return new WaitForSecondsRealtime(delay);
        LivenUp(true);
    }

    IEnumerator DispatchContactMudAfterDelay(float delay, string vector)
    {
        yield return new WaitForSecondsRealtime(delay);
        // Announces the escape and issues the extra-opportunity command. It then ends the mud
        // state, sets the mower back to height zero and resumes the direction saved on entry.
        EventManager.DispatchEvent(EVENT_CONTACT_MUD);
        Controls.ControlManager.DispatchCommand(Controls.ControlManager.CommandType.useAdditionalOpportunityGrassCutter);
        audioController.playFullTank();
        MudDisable();
        transform.position = new Vector3(transform.position.x, 0, transform.position.z);
        moveController.ContMoving(vector);
    }

    void fallIntoPit(Collider other, bool waterSpray)
    {
        // Returns if movement is already blocked, so overlapping pit triggers start only one fall.
        if (MoveController.Block)
            return;
        MoveController.Block = true;
        MoveControllerGrCut.Block = true;        
        rBody.useGravity = true;
        rBody.constraints = RigidbodyConstraints.None;
        moveController.StopAllCoroutines();
        // Pushes the mower toward the pit's centre at 2.5 units per second. With gravity on and
        // constraints cleared, it drops while tipping to a -33 degree local tilt.
        Vector3 vel = 2.5f * (other.transform.position - transform.position).normalized;
        rBody.velocity = vel;
        boxCollider.enabled = false;
        if (waterSpray)
        {
            Water water = other.gameObject.GetComponent<Water>();
            water.sprayEffect(transform.position);            
        }
        tween.RotateTo(FensaviaTween.Hash("isLocal", true, "z", -33f, "time", 0.5f));
        // failed charges 0.2 fuel and respawns the mower after 1 s.
        StartCoroutine(failed(1.0f));
    }

    void OnTriggerExit(Collider other)
    {
        switch (other.tag)
        {
            case "Sand":
            case "Ivy":
                SetNormalModeMovingAfterSand();
                break;
            case "Mud":
                MudDisable();            
                break;
        }
    }

    /// <summary>
    /// Undoes the mud state: it restores a solid collider, stops the spray, clears mud, unblocks
    /// both movers and announces I_AM_NOT_IN_MUD. It runs on leaving the trigger and after a mud
    /// escape.
    /// </summary>
    internal void MudDisable()
    {
        boxCollider.isTrigger = false;
        if (mud != null)
            mud.DisableSprayEffect();
        mud = null;
        MoveController.Block = false;
        MoveControllerGrCut.Block = false;
        EventManager.DispatchEvent(I_AM_NOT_IN_MUD);
    }

    internal void SetNormalModeMovingAfterSand()
    {
        moveController.setNormalMode();
        spEffectSand.disable();
        
    }

    static public bool IamInMUD()
    {
        return root.IamInMud();
    }
    internal bool IamInMud()
    {
        return mud != null;
    }

    /// <summary>
    /// Sand presence is read from whether the sand effect is enabled, not from a trigger flag.
    /// </summary>
    internal bool IamInSand()
    {
        return spEffectSand.Enabled;
    }

    IEnumerator failed(float delayToDispatchFiled = 1.1f) 
    {
        
        // Does nothing unless Game.PlayState is true when it starts. Otherwise it blocks movement,
        // disables the collider, waits, charges 0.2 fuel and respawns at the start point.
        if (Game.PlayState)
        {
            MoveController.Block = true;
            MoveControllerGrCut.Block = true;
            boxCollider.enabled = false;
            yield return new WaitForSeconds(delayToDispatchFiled);
            fuelController.Mulct(0.2f);
            LivenUp(true);
        }
    }    

    void cutGO(GameObject gameElementGO, SpEffectGrassCut spEffectCut = null)
    {
        // Destroys the element through its IGameElement if it has one, and plays the effect if one
        // is given; either may be absent.
        IGameElement gameElement = gameElementGO.GetComponent<IGameElement>();
        if (gameElement != null)
            gameElement.destroy();
        if (spEffectCut != null)
            spEffectCut.push();
    }

    static public void AddEnergy(float num)
    {
        // These accessors log and return a neutral value (zero vector, identity rotation or 0)
        // when no mower is registered.
        if (root == null)
        {
            Debug.Log("Add Grass cutter on scene!");
            return;
        }
        root.fuelController.addFuel(num);
    }

    static public Vector3 GetPosition()
    {
        if (root == null)
        {
            Debug.Log("Add Grass cutter on scene!");
            return Vector3.zero;
        }

        return root.transform.position;
    }

    static public Quaternion GetRotation()
    {
        if (root == null)
        {
            Debug.Log("Add Grass cutter on scene!");
            return Quaternion.Euler(0, 0, 0);
        }

        // Returns the rotation of the body handed to the mover in Awake, not of the root
        // transform.
        return root.bodyForRotate.transform.rotation;
    }

    static public Vector3 GetVectorMoving()
    {
        if (root == null)
        {
            Debug.Log("Add Grass cutter on scene!");
            return Vector3.zero;
        }
        return root.moveController.rBodyVelocity.normalized;
    }

    static public Vector3 GetVelocity()
    {
        if (root == null)
        {
            Debug.Log("Add Grass cutter on scene!");
            return Vector3.zero;
        }
        return root.moveController.rBodyVelocity;
    }

    static public float GetVelocityTotal()
    {
        if (root == null)
        {
            Debug.Log("Add Grass cutter on scene!");
            return 0;
        }
        // Counts horizontal speed only: a velocity of (3, 5, 4) gives sqrt(9 + 16) = 5, and the
        // vertical 5 is ignored.
        float velX = root.moveController.rBodyVelocity.x;
        float velZ = root.moveController.rBodyVelocity.z;
        return Mathf.Sqrt(velX*velX + velZ*velZ);
    }

    static public Modules.Point GetPointGC()
    {
        // Returns null rather than logging when no mower is registered.
        if (root == null)
            return null;
        return root.GetPoint();
    }

    static public Transform GetParent()
    {
        if (root == null)
            return null;
        return root.transform.parent;
    }
    static public Transform GetTransformGC()
    {
        if (root == null)
            return null;
        return root.transform;
    }

    void OnDestroy()
    {
        EventManager.RemoveEventListener("startGame", StartGame);
        EventManager.RemoveEventListener("USE_BOMB_DETONATE", UseBombWithTimer);
    }

    public Transform GetTransform()
    {
        return transform;
    }

    public bool IsFreeRunner()
    {
        return true;
    }

    public Modules.Point GetPoint()
    {
        return Modules.Point.GetPoint(transform);
    }

    /// <summary>
    /// Brings the mower back after a fall or mud. With correctPos true, it moves the mower to the
    /// start point with zero rotation. In every case it then re-enables the body, restores the
    /// saved constraints and gravity, resets wind, rigidbody, vector and middle mode on the mover,
    /// restores a solid collider, clears the sand and mud effects and unblocks movement.
    /// </summary>
    static public void LivenUp(bool correctPos)
    {
        if (correctPos)
        {
            root.transform.position = StartPoint.GetPosition();
            Quaternion quat = Quaternion.Euler(Vector3.zero);
            root.bodyForRotate.rotation = quat;
            root.transform.rotation = quat;
            root.bodyForRotate.transform.rotation = Quaternion.Euler(Vector3.zero);
        }

        root.bodyForRotate.gameObject.SetActive(true);
        root.rBody.constraints = root.rigidbodyConstraints;
        root.rBody.useGravity = root.defaultGravity;
        root.moveController.SetWindForce(Vector3.zero);
        root.moveController.resetRBody();
        root.moveController.ResetVector();
        root.moveController.resetMidleMode();
        root.boxCollider.enabled = true;
        root.boxCollider.isTrigger = false;
        root.spEffectSand.disable();
        if (root.mud != null)
        {
            root.mud.DisableSprayEffect();
            root.mud = null;
        }
        MoveController.Block = false;
        MoveControllerGrCut.Block = false;
        // Uses root because this method is static, and grants one second of invulnerability after
        // every respawn.
        root.StartCoroutine(root.StartInvulnerability());
        VirtualJoystikTaldalix.ResetVector();
    }
    IEnumerator StartInvulnerability()
    {
        invulnerability = true;
        // waitSec is a single one-second wait, created once in Awake.
        yield return waitSec;
        invulnerability = false;
    }

    /// <summary>
    /// Model checks are substring matches on the object name, which Awake stripped of its clone
    /// suffix.
    /// </summary>
    static public bool IsMillitary()
    {
        return root.gameObject.name.Contains("LawnMowerMilitary");
    }
    
    static public bool IsSport()
    {
        return root.gameObject.name.Contains("LawnMowerSport");
    }

    static public bool IsRacing()
    {
        return root.gameObject.name.Contains("LawnMowerEco");
    }

    static public bool IsGraffiti()
    {
        return root.gameObject.name.Contains("LawnMowerGraffiti");
    }

    static public bool IsSuperHero()
    {
        return Data.CharactersData.GetPackID(root.gameObject.name).Equals("superhero.grasscutter");
    }

    static public bool FreezeTimeAvailable()
    {
        // Unlike most static accessors, this one tolerates a missing mower or settings and returns
        // false.
        if (root == null || root.additionalSettings == null) return false;
        return root.additionalSettings.GetTypeAdditionalSettings().Equals(GrassCutterAddiotionalSettings.TypeAdditionalSettings.timeFreeze);
    }

    /// <summary>
    /// These three forward to the fuel controller of the registered mower.
    /// </summary>
    static public float GetNumFuel()
    {
        return root.fuelController.GetNumFuel();
    }

    static public void ApplyPowerupFuel()
    {
        root.fuelController.ApplyPowerupFuel();
    }

    static public byte GetNumStars()
    {
        return root.fuelController.GetNumStars();
    }
}
