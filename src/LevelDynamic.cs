/*
 * Drives the endless grass mode. On Awake it builds the level through LevelGenerator, with a
 * difficulty that rises with the static level number. It counts cut grass across levels, and on
 * levelClear it moves to the next level and replays. Clearing progress saves a new record if the
 * old one is beaten, then resets the count and the level.
 */
using UnityEngine;

public class LevelDynamic : MonoBehaviour
{
	public const string CLEAR_PROGRESS = "clear_dynamic_level_progress";
	public const string ADD_GRASS = "add_grass_dynamic_level";
	public const string RECORD = "record_dynamic_level";
	public const int NUM_GREATE_SCORE = 500;

	[SerializeField]
	private LevelGenerator levelGenerator;

	static int _CurrentNumLevel = 0;
	static int _CurrentResult = 0;

	public static int NumGrass;
	
	float complexity
	{
		get
		{
			// For example, level 3 gives 0.35 + 0.15 = 0.5; from level 8 on, the value is capped
			// at 0.75.
			float complexity = START_COMPLEXITY + STEP * _CurrentNumLevel;
			if (complexity >= MAX_COMPLEXITY)
				complexity = MAX_COMPLEXITY;
			
			return complexity;
		}
	}

	const float START_COMPLEXITY = 0.35f;
	const float MAX_COMPLEXITY = 0.75f;
	const float STEP = 0.05f;

	void Awake()
	{
        // Static fields last across scene reloads, so the level number and the grass total carry
        // over between replays, while this per-scene result restarts at zero.
        _CurrentResult = 0;
		levelGenerator.init(complexity);
		EventManager.AddEventListener("levelClear", levelUp);
		EventManager.AddEventListener(ADD_GRASS, addOneGrass);
		EventManager.AddEventListener(CLEAR_PROGRESS, clearProgress);
	}

	void Start()
	{
        GrassDynamicInfo.UpdateInfo(NumGrass);
	}

	void levelUp()
	{
		_CurrentNumLevel++;
		LevelManager.ReplayLevel();
	}

	void addOneGrass()
	{
		NumGrass++;
		_CurrentResult = NumGrass;
		GrassDynamicInfo.UpdateInfo(NumGrass);
	}

	void clearProgress()
	{
		saveProgress();
		_CurrentResult = NumGrass;
		NumGrass = 0;
		_CurrentNumLevel = 0;
	}

	bool saved;
	void saveProgress()
	{
		// saved belongs to the instance, so the record is written at most once per scene, whether
		// clearProgress or OnDestroy calls first.
		if (saved)
			return;

		if (NumGrass > NumRecordGrass)
		{
			PlayerPrefs.SetInt(RECORD, NumGrass);
			PlayerPrefs.Save();
		}

		saved = true;
	}

	public static int NumRecordGrass
	{
		get
		{
			return PlayerPrefs.GetInt(RECORD, 0);
		}
	}
    
	void OnDestroy()
	{
		saveProgress();
		EventManager.RemoveEventListener("levelClear", levelUp);
		EventManager.RemoveEventListener(ADD_GRASS, addOneGrass);
		EventManager.RemoveEventListener(CLEAR_PROGRESS, clearProgress);
	}

	public static int CurrentNumLevel
	{
		get { return _CurrentNumLevel; }
	}

	public static int CurrentResult
	{
		get { return _CurrentResult; }
	}
}
