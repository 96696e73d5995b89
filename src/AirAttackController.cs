/*
 * Builds and fires a one-shot air strike for the grass cutter. The static Init passes the chosen
 * additional setting to the instance registered in Awake. InitController keeps the object only for
 * the four air-attack settings, maps the setting to a TypeAirattack, subscribes to the
 * use-opportunity command and builds a pool of projectiles. When that command fires,
 * ActivateAirAttack unsubscribes and ShotQueue enables the pooled copies one by one, with a sound
 * chosen by type. Nothing happens if Init runs before Awake.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Controls;
using Utils;

public class AirAttackController : MonoBehaviour {

	public enum TypeAirattack{
		none,
		rocket,
		lightingBlue,
		lightingRed,
		meteor
	}

	[SerializeField]
	private RocketAirAttack rocketsAirAttack;
	[SerializeField]
	private LightningAirAttack lightningBlueAirAttack;
	[SerializeField]
	private LightningAirAttack lightningRedAirAttack;
	[SerializeField]
	private RocketAirAttack meteor;

	private Transform[] bullets;

	/// <summary>
	/// Set in Awake and read by the static Init; if several instances exist, the last one to wake
	/// receives Init.
	/// </summary>
	private static AirAttackController instance;

	private bool airAttackState;

	private TypeAirattack typeAirAttack;

	[SerializeField]
	private AudioSource audioSource;
	
	[SerializeField]
	private AudioClip audioLighting;

	[SerializeField]
	private AudioClip audioAirSupport;

	void Awake () {
		instance = this;
	}

	private void InitController(GrassCutterAddiotionalSettings.TypeAdditionalSettings typeAdditionalSettings){
		if (gameObject == null) {
			return;
		}
		airAttackState = typeAdditionalSettings.Equals (GrassCutterAddiotionalSettings.TypeAdditionalSettings.airAttackLightingBlue)
		                  || typeAdditionalSettings.Equals (GrassCutterAddiotionalSettings.TypeAdditionalSettings.airAttackLightingRed)
						  || typeAdditionalSettings.Equals (GrassCutterAddiotionalSettings.TypeAdditionalSettings.airAttackMeteor)
		                  || typeAdditionalSettings.Equals(GrassCutterAddiotionalSettings.TypeAdditionalSettings.airAttackRocket);
		// Any other setting means no strike, so the whole object is removed and no listener is
		// added.
		if (!airAttackState) {
			Destroy (gameObject);
			return;
		}
		typeAirAttack = TypeAirattack.none;
		switch (typeAdditionalSettings) {
			case GrassCutterAddiotionalSettings.TypeAdditionalSettings.airAttackRocket:
				typeAirAttack = TypeAirattack.rocket;
				break;
			case GrassCutterAddiotionalSettings.TypeAdditionalSettings.airAttackLightingBlue:
				typeAirAttack = TypeAirattack.lightingBlue;
				break;
			case GrassCutterAddiotionalSettings.TypeAdditionalSettings.airAttackLightingRed:
				typeAirAttack = TypeAirattack.lightingRed;
				break;
			case GrassCutterAddiotionalSettings.TypeAdditionalSettings.airAttackMeteor:
				typeAirAttack = TypeAirattack.meteor;
				break;
		}

		ControlManager.AddListener (ControlManager.CommandType.useAdditionalOpportunityGrassCutter, ActivateAirAttack);
		InitBullets ();
	}

	/// <summary>
	/// Projectile count per level in Normal mode, keyed by LevelManager.CurrentLevel; keys run 1 to
	/// 100, and a level with no key throws KeyNotFoundException.
	/// </summary>
	private readonly Dictionary<byte, byte> NUM_BULLETS = new Dictionary<byte, byte>{
		{1,1},
		{2,1},
		{3,1},
		{4,1},
		{5,1},
		{6,1},
		{7,1},
		{8,1},
		{9,2},
		{10,2},
		{11,2},
		{12,2},
		{13,2},
		{14,3},
		{15,3},
		{16,3},
		{17,3},
		{18,3},
		{19,3},
		{20,3},
		{21,3},
		{22,3},
		{23,3},
		{24,3},
		{25,3},
		{26,3},
		{27,5},
		{28,5},
		{29,5},
		{30,5},
		{31,5},
		{32,5},
		{33,7},
		{34,7},
		{35,7},
		{36,7},
		{37,7},
		{38,7},
		{39,7},
		{40,7},
		{41,7},
		{42,7},
		{43,7},
		{44,7},
		{45,7},
		{46,7},
		{47,9},
		{48,9},
		{49,9},
		{50,9},
		{51,9},
		{52,9},
		{53,9},
		{54,9},
		{55,9},
		{56,9},
		{57,9},
		{58,11},
		{59,11},
		{60,11},
		{61,11},
		{62,11},
		{63,11},
		{64,11},
		{65,11},
		{66,11},
		{67,11},
		{68,11},
		{69,11},
		{70,11},
		{71,11},
		{72,11},
		{73,11},
		{74,11},
		{75,11},
		{76,11},
		{77,11},
		{78,11},
		{79,11},
		{80,11},
		{81,11},
		{82,11},
		{83,11},
		{84,11},
		{85,11},
		{86,11},
		{87,11},
		{88,11},
		{89,11},
		{90,11},
		{91,11},
		{92,11},
		{93,11},
		{94,11},
		{95,11},
		{96,11},
		{97,11},
		{98,11},
		{99,11},
		{100,11}
	};

	/// <summary>
	/// Picks a count from the level mode, clones the template of the current type that many times
	/// as inactive siblings of the template, then spreads the clones over the level borders.
	/// </summary>
	private void InitBullets(){

		byte iterations = 0;

		if (LevelManager.CurrentType.Equals ("Normal")) {
			iterations = NUM_BULLETS [LevelManager.CurrentLevel];
		} else if (LevelManager.CurrentType.Equals ("Terminator")) {
			if (LevelManager.CurrentLevel == 1) {
				iterations = 3;
			} else {
				iterations = 6;
			}
		} else {
			iterations = 6;
		}

		GameObject go = null;

		bullets = new Transform[iterations];
		if (typeAirAttack.Equals (TypeAirattack.rocket)) {
			go = rocketsAirAttack.gameObject;
		} else if (typeAirAttack.Equals (TypeAirattack.lightingBlue)) {
			go = lightningBlueAirAttack.gameObject;
		} else if (typeAirAttack.Equals (TypeAirattack.lightingRed)) {
			go = lightningRedAirAttack.gameObject;
		} else if (typeAirAttack.Equals (TypeAirattack.meteor)) {
			go = meteor.gameObject;
		}
		if (go == null) {
			Destroy (gameObject);
			return;
		}
		List<float> arrayXPosition = new List<float> ();
		List<float> arrayZPosition = new List<float> ();
		// Each axis of the level area is cut into equal strips, and each strip centre becomes a
		// candidate coordinate; with iterations 3, LeftBorder 0 and RightBorder 6, stepX is 2 and
		// the X candidates are 1, 3 and 5.
		float delimitX = LevelDataController.RightBorder - LevelDataController.LeftBorder;
		float delimitZ = LevelDataController.TopPointBorder - LevelDataController.DownPointBorder;
		float stepX = delimitX / iterations;
		float stepZ = delimitZ / iterations;

		float pointX = LevelDataController.LeftBorder + (stepX / 2);
		float pointZ = LevelDataController.DownPointBorder + (stepZ / 2);
		for (byte i = 0; i < iterations; i++) {
			bullets[i] = Instantiate(go).transform;
			// Only X and Z are replaced below, so each copy keeps the template's height.
			bullets[i].parent = go.transform.parent;
			bullets[i].gameObject.SetActive(false);
			arrayXPosition.Add(pointX);
			arrayZPosition.Add(pointZ);
			pointX += stepX;
			pointZ += stepZ;
		}
		// X and Z are drawn from separate lists and each drawn value is removed, so every X strip
		// and every Z strip is used by exactly one projectile, in a random pairing rather than a
		// diagonal line.
		int randomIndexX;
		int randomIndexZ;
		for (byte i = 0; i < iterations; i++) {
			randomIndexX = UnityEngine.Random.Range(0, arrayXPosition.Count);
			randomIndexZ = UnityEngine.Random.Range(0, arrayZPosition.Count);
			bullets[i].position = new Vector3(arrayXPosition[randomIndexX], bullets[i].position.y, arrayZPosition[randomIndexZ]);
			arrayXPosition.RemoveAt(randomIndexX);
			arrayZPosition.RemoveAt(randomIndexZ);
		}
	}

	/// <summary>
	/// Unsubscribing first keeps a second command from starting another volley; rockets get their
	/// support sound at once, before the delay in ShotQueue.
	/// </summary>
	void ActivateAirAttack(){
		ControlManager.RemoveListener (ControlManager.CommandType.useAdditionalOpportunityGrassCutter, ActivateAirAttack);
		if (bullets == null || bullets.Length == 0) {
			return;
		}
		if (typeAirAttack.Equals (TypeAirattack.rocket)) {
			PlayAudio (audioAirSupport);
		}
		StartCoroutine (ShotQueue ());
	}

	/// <summary>
	/// Enables one projectile every 0.25 seconds of scaled time, in pool order. Rockets first wait
	/// 1.5 real seconds, unaffected by time scale; lightning plays its sound only after the last
	/// projectile is enabled, and meteors play none here.
	/// </summary>
	IEnumerator ShotQueue(){
		WaitForSeconds wait = new WaitForSeconds (0.25f);
		if (typeAirAttack.Equals (TypeAirattack.rocket)) {
			yield return new WaitForSecondsRealtime (1.5f);
		}
		foreach (Transform bullet in bullets) {
			bullet.gameObject.SetActive (true);
			yield return wait;
		}
		if (typeAirAttack.Equals (TypeAirattack.lightingBlue) || typeAirAttack.Equals (TypeAirattack.lightingRed)) {
			PlayAudio(audioLighting);
		}
	}

	/// <summary>
	/// Volume is applied right before each play so the current sound setting is used.
	/// </summary>
	void PlayAudio(AudioClip audioclip){
		audioSource.clip = audioclip;
		VolumeManager.InitLevelVolume (audioSource, VolumeManager.TypeVolume.SOUND);
		audioSource.Play ();
	}
	
	void OnDisable() {
		ControlManager.RemoveListener (ControlManager.CommandType.useAdditionalOpportunityGrassCutter, ActivateAirAttack);
	}

	public static void Init(GrassCutterAddiotionalSettings.TypeAdditionalSettings typeAdditionalSettings){
		if (instance != null) {
			instance.InitController (typeAdditionalSettings);
		}
	}
}
