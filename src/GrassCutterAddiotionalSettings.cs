/*
 * Owns the lawnmower's single special ability, whose type is looked up from the game object's
 * name. Awake registers the static instance and subscribes ActivateAdditionalOpportunity to the
 * useAdditionalOpportunityGrassCutter command. Start, after one frame, creates whatever gun the
 * type needs. Each activation runs the branch for the type, counts down availableCountActivate,
 * unsubscribes when the count reaches zero, and broadcasts ACTIVATE_ADDITIONAL_SETTINGS so UI
 * buttons can update.
 */
using System.Collections;
using System.Collections.Generic;
using AchievementsGame;
using Data;
using Modules;
using UnityEngine;

public class GrassCutterAddiotionalSettings : MonoBehaviour {
	public enum TypeAdditionalSettings {
		none,
		fromMud,
		accelerate,
		superhero,
		airAttackRocket,
		airAttackLightingBlue,
		airAttackLightingRed,
		airAttackMeteor,
		bombWithDetonate,
		shit,
		hommingMissile,
		electricity,
		bombWithTimer,
		timeFreeze,
		bigBadaBoom,
		standartMissile,
		pucks,
		fireworks,
	}

	GrassCutter gc;
	bool _SpecialSettingUsed;

	public bool SpecialSettingUsed {
		get {
			return _SpecialSettingUsed;
		}
	}

	/// <summary>
	/// Reports true when no instance exists, so callers treat a missing ability as already spent.
	/// </summary>
	public static bool SpecialModeUsed {
		get {
			if (instance == null) {
				return true;
			}

			return instance.SpecialSettingUsed;
		}
	}

	/// <summary>
	/// Raised after every counted activation; the ability button listens for it to count down its
	/// label.
	/// </summary>
	public static string ACTIVATE_ADDITIONAL_SETTINGS = "ACTIVATE_ADDITIONAL_SETTINGS_GrassCutter";

	/// <summary>
	/// Set by the most recent Awake; the static members read this one object.
	/// </summary>
	static GrassCutterAddiotionalSettings instance;
	GrassCutters.Controllers.MoveControllerGrCut moveController;
	HomingMissileBattery hommingMissileBattery;
	StandartMissileBattery missileBattery;
	ElectricityField electricityField;
	GunPowerball gunPucks;
	[SerializeField] GameObject counter;
	TypeAdditionalSettings typeAdditionalSettings;


	[Header("SUPERHERO SETTINGS")]
	[SerializeField] GameObject[] indicatorSuperHeros;

	[SerializeField] BombWithManualDetonate exampleBombWithManualDetonate;
	[Header("SHIT SETTINGS")]
	[SerializeField] ShitAnimal exampleShit;
	/// <summary>
	/// Uses allowed per level; each counted activation subtracts one.
	/// </summary>
	[SerializeField] int availableCountActivate = 1;

	void Awake() {
		// The type is looked up by this object's name, so the object's name decides which ability
		// it gets.
		typeAdditionalSettings = CharactersData.GetTypeAdditionalSettings(gameObject.name);
		instance = this;
		gc = GetComponent<GrassCutter>();
		Controls.ControlManager.AddListener(Controls.ControlManager.CommandType.useAdditionalOpportunityGrassCutter, ActivateAdditionalOpportunity);
	}

	/// <summary>
	/// Must be called before an accelerate activation, because AccelerateLawnmower uses this
	/// controller.
	/// </summary>
	public void Init(GrassCutters.Controllers.MoveControllerGrCut moveController) {
		this.moveController = moveController;
	}

	IEnumerator Start() {
		// Waiting for the end of the first frame runs this setup after every Awake and Start of
		// that frame.
		yield return new WaitForEndOfFrame();
		AirAttackController.Init(typeAdditionalSettings);

		if (typeAdditionalSettings.Equals(TypeAdditionalSettings.hommingMissile) ||
		    typeAdditionalSettings.Equals(TypeAdditionalSettings.fireworks)) {
			// Fireworks reuse the homing battery and differ only by the missile resource path.
			hommingMissileBattery = gameObject.AddComponent<HomingMissileBattery>();
			hommingMissileBattery.InitMissiles(typeAdditionalSettings.Equals(TypeAdditionalSettings.fireworks)
				? "Characters/Drone/Guns/HomingMissileFirework"
				: "Characters/Drone/Guns/HomingMissile");
		} else if (typeAdditionalSettings.Equals(TypeAdditionalSettings.standartMissile)) {
			missileBattery = gameObject.AddComponent<StandartMissileBattery>();
		} else if (typeAdditionalSettings.Equals(TypeAdditionalSettings.electricity)) {
			electricityField = Instantiate(Resources.Load<ElectricityField>("Characters/Drone/Guns/ElectricityField"));
		} else if (typeAdditionalSettings.Equals(TypeAdditionalSettings.pucks)) {
			gunPucks = Instantiate(Resources.Load<GunPowerball>("Characters/Drone/Guns/GunPucks"));
			gunPucks.transform.parent = transform;
		}
	}

	void ActivateAdditionalOpportunity() {
		// For fromMud outside mud the press is refused with the locked sound and no use is
		// counted.
		if (typeAdditionalSettings.Equals(TypeAdditionalSettings.fromMud) && !gc.IamInMud()) {
			GuiAudio.Locked();
			return;
		}

		// After the last use, any further presses do nothing.
		if (SpecialSettingUsed) {
			return;
		}

		// Types without a branch here, such as none or the air-attack types, run no action in this
		// method but still use up a count and raise the event.
		if (typeAdditionalSettings.Equals(TypeAdditionalSettings.superhero)) {
			ActivateInvulnerabilityMode();
		} else if (typeAdditionalSettings.Equals(TypeAdditionalSettings.fromMud)) {
			GetOutFromMud();
		} else if (typeAdditionalSettings.Equals(TypeAdditionalSettings.accelerate)) {
			AccelerateLawnmower();
		} else if (typeAdditionalSettings.Equals(TypeAdditionalSettings.bombWithDetonate)) {
			BombWithDetontorInit();
		} else if (typeAdditionalSettings.Equals(TypeAdditionalSettings.shit)) {
			Fart();
		} else if (typeAdditionalSettings.Equals(TypeAdditionalSettings.standartMissile)) {
			ActivateMissiles();
		} else if (typeAdditionalSettings.Equals(TypeAdditionalSettings.hommingMissile) ||
		           typeAdditionalSettings.Equals(TypeAdditionalSettings.fireworks)) {
			ActivateHommingMissile();
		} else if (typeAdditionalSettings.Equals(TypeAdditionalSettings.electricity)) {
			ActivateElectricityFieldWithLightnings();
		} else if (typeAdditionalSettings.Equals(TypeAdditionalSettings.bombWithTimer)) {
			ActivateBombWithTimer();
		} else if (typeAdditionalSettings.Equals(TypeAdditionalSettings.timeFreeze)) {
			ActivateFreezeTime();
		} else if (typeAdditionalSettings.Equals(TypeAdditionalSettings.bigBadaBoom)) {
			ActivateBigBadaBoom();
		} else if (typeAdditionalSettings.Equals(TypeAdditionalSettings.pucks)) {
			ActivateGunPucks();
		}

		// The count is decremented before comparing: with 2 uses, the first press leaves 1 and
		// false; the second leaves 0, marks the ability used and unsubscribes the command.
		_SpecialSettingUsed = (availableCountActivate -= 1) == 0;
		if (_SpecialSettingUsed) {
			Controls.ControlManager.RemoveListener(Controls.ControlManager.CommandType.useAdditionalOpportunityGrassCutter, ActivateAdditionalOpportunity);
		}
		// The optional counter object is switched on at the first activation and stays on.
		if (counter != null) {
			counter.SetActive(true);
		}

		EventManager.DispatchEvent(ACTIVATE_ADDITIONAL_SETTINGS);
	}

	public TypeAdditionalSettings GetTypeAdditionalSettings() {
		return typeAdditionalSettings;
	}

	private Coroutine disableInvulnerability;

	public bool Invulnerability {
		get;
		private set;
	}

	/// <summary>
	/// Besides granting invulnerability, this also frees the lawnmower from mud and restores normal
	/// movement in sand.
	/// </summary>
	public void ActivateInvulnerabilityMode() {
		Invulnerability = true;
		foreach (var elem in indicatorSuperHeros) {
			elem.SetActive(true);
		}

		// A new activation restarts the 15 seconds rather than ending with the earlier one.
		if (disableInvulnerability != null)
			StopCoroutine(disableInvulnerability);
		disableInvulnerability = StartCoroutine(DisableInvulnerabilityMode());
		GetOutFromMud();
		if (gc.IamInSand()) {
			gc.SetNormalModeMovingAfterSand();
		}
	}

	void GetOutFromMud() {
		if (gc.IamInMud()) {
			GrassCutter.LivenUp(false);
		}
	}

	void OnDestroy() {
		Controls.ControlManager.RemoveListener(Controls.ControlManager.CommandType.useAdditionalOpportunityGrassCutter, ActivateAdditionalOpportunity);
	}

	IEnumerator DisableInvulnerabilityMode() {
		// Uses scaled time, so a pause with timeScale 0 stretches the 15 seconds.
		yield return new WaitForSeconds(15f);
		Invulnerability = false;
		foreach (var elem in indicatorSuperHeros) {
			elem.SetActive(false);
		}
	}

	//Ускорение
	/// <summary>
	/// Сделать lawnmover c ускорением
	/// </summary>
	void AccelerateLawnmower() {
		// Each activation starts its own 5-second countdown in real time, which timeScale does not
		// affect.
		moveController.Accelerate();
		StartCoroutine(DisableAccelerateLawnmower());
	}

	IEnumerator DisableAccelerateLawnmower() {
		yield return new WaitForSecondsRealtime(5f);
		moveController.DisableAccelerate();
	}

	void BombWithDetontorInit() {
		CreateObject(exampleBombWithManualDetonate.gameObject);
	}

	void Fart() {
		CreateObject(exampleShit.gameObject);
	}

	public void CreateObject(GameObject exampleObj) {
		var clone = Instantiate(exampleObj);
		Point point = gc.GetPoint();
		// The clone sits at the lawnmower's x and z but keeps the template's own height; for
		// example, a template at y 0.5 stays at y 0.5.
		clone.transform.position = new Vector3(point.x, exampleObj.transform.position.y, point.z);
	}

	public void ActivateMissiles() {
		// Relies on Start having added the battery, which happens only for the standartMissile
		// type.
		missileBattery.Fire();
	}

	public void ActivateHommingMissile() {
		// Relies on the battery Start adds for the hommingMissile and fireworks types.
		hommingMissileBattery.Fire();
	}

	public void ActivateElectricityFieldWithLightnings() {
		// The field was instantiated in Start as a separate object and, unlike the pucks gun, not
		// parented to the lawnmower.
		electricityField.Activate();
	}

	void ActivateBombWithTimer() {
		// This ability and the two below act only by broadcasting an event or command, and their
		// listeners do the work.
		EventManager.DispatchEvent("USE_BOMB_DETONATE");
	}

	void ActivateFreezeTime() {
		Controls.ControlManager.DispatchCommand(Controls.ControlManager.CommandType.useFreezeTime);
	}

	void ActivateBigBadaBoom() {
		EventManager.DispatchEvent("atomic_bomb_boom");
	}

	void ActivateGunPucks() {
		gunPucks.Fire();
	}

	public static int GetNumCountActivate() {
		// Needs a live instance; unlike SpecialModeUsed, it has no fallback when instance is null.
		return instance.availableCountActivate;
	}
}
