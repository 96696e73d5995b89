using Data;
using UnityEngine;

/// <summary>
/// The game scene's controller: builds the level of LevelManager's type and number and the
/// selected mower, and starts the run on the first move. Its static state is what the scripts of
/// the game scene read.
/// </summary>
public class Game : MonoBehaviour
{
	/// <summary>
	/// Levels are Resources prefabs named by type and three-digit number, e.g. "Levels/Normal/001";
	/// the endless level's is "Levels/Dynamical/000", which generates its field.
	/// </summary>
	public const string LEVELS_PATH = "Levels/";
	public const string CHARACTERS_PATH = "Characters/";

	public static bool Started;
	public static bool PlayState;
	public static bool Inited;

	/// <summary>The stars of this level, the total stars and the rank before the run.</summary>
	public static int OldNumStars;
	public static int OldTotalStars;
	public static int OldIndexRank;

	void Awake()
	{
		Started = false;
		PlayState = false;
		LevelDataController.Clear();
		ContinuousGameController.Reset();
		OldNumStars = StartsData.GetNumStarsToLevel(LevelManager.CurrentType, LevelManager.CurrentLevel);
		OldTotalStars = StartsData.TotalStars;
		OldIndexRank = RankData.GetCurrentIndexRank();

		Instantiate(Resources.Load<GameObject>(LEVELS_PATH + LevelManager.CurrentType + "/" + LevelManager.GetLevelName()));
		Instantiate(Resources.Load<GameObject>(CHARACTERS_PATH + CharactersData.GetNameCurrentCharacter()));

		EventManager.AddEventListener("gameOver", GameOver);
		EventManager.AddEventListener("levelClear", UnlockNextLevel);
		EventManager.AddEventListener("continiosGame", ContinueGame);
		EventManager.AddEventListener(FuelGUI.MIDDLE_COLOR, CreateEnergy);
		Inited = true;
	}

	/// <summary>
	/// The first move starts the run once and puts away what was shown before it.
	/// </summary>
	public void StartGame()
	{
		if (Started)
		{
			return;
		}
		Started = true;
		PlayState = true;
		EventManager.DispatchEvent("startGame");
		StartGameLabel.Hide();
	}

	private void GameOver()
	{
		PlayState = false;
	}

	/// <summary>
	/// A cleared level opens the next one of its pack; secret levels open only through their doors.
	/// </summary>
	private void UnlockNextLevel()
	{
		if (LevelManager.IsSuperPack(LevelManager.CurrentType))
			return;
		LevelData.SetStatus(LevelManager.CurrentLevel + 1, LevelManager.CurrentType, LevelData.Status.unblock);
	}

	/// <summary>
	/// After an ad watched out of fuel: part of the tank comes back and the run goes on.
	/// </summary>
	private void ContinueGame()
	{
		ContinuousGameController.Use();
		GrassCutter.AddEnergy(ContinuousGameController.PERCENT * FuelData.FullFuel);
		MoveController.Block = false;
		PlayState = true;
		EventManager.DispatchEvent("startGame");
	}

	/// <summary>
	/// The fuel gauge turning yellow brings a jerrycan onto the field, where the level has one.
	/// </summary>
	private void CreateEnergy()
	{
		EventManager.DispatchEvent(GameControllers.EnergyController.CREATE_ENERGY);
	}

	void OnDestroy()
	{
		EventManager.RemoveEventListener("gameOver", GameOver);
		EventManager.RemoveEventListener("levelClear", UnlockNextLevel);
		EventManager.RemoveEventListener("continiosGame", ContinueGame);
		EventManager.RemoveEventListener(FuelGUI.MIDDLE_COLOR, CreateEnergy);
		Started = false;
		PlayState = false;
		Inited = false;
		Powerups.PowerupsController.Reset();
	}
}
