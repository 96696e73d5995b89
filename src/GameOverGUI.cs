/*
 * Reacts to end-of-round events by picking and filling the matching result screen, and hides or
 * restores the in-game HUD objects around it. Out of fuel and level failed share one pattern. A
 * dynamical run with a great score first shows the score window, which is handed the label method
 * to run next; otherwise the labels show at once. Level clear adds HP, saves stars, applies
 * upgrades and rewards, then passes all results to LevelClearGUI.
 */
using Data;
using AchievementsGame;
using GameControllers;
using Powerups;
using UnityEngine;

public class GameOverGUI : MonoBehaviour 
{
	public OutOfEnergyGUI outOfFuel;
	public LevelClearGUI levelClear;
	public LevelFiledGUI levelFail;
	public WindowGreatScore windowGreatScore;

	public GameObject[] hidedObjectsGUI;

	[SerializeField]
	private GrassController grassController;

	private bool rewardUpgraded;
	private bool energyUpgraded;
	private bool hpUpgraded;
	private bool powerupUpgrade;

	void Awake()
	{
		EventManager.AddEventListener("startGame", showGameGUI);
		EventManager.AddEventListener("outOfFuel", showOutOfFuel);
		EventManager.AddEventListener("levelClear", showLevelClear);
		EventManager.AddEventListener("levelFiled", showLevelFailed);
	}

	void hideGameGUI()
	{
		for(int i = 0; i < hidedObjectsGUI.Length; i++)
		{
			hidedObjectsGUI[i].SetActive(false);
		}
	}

	void showGameGUI()
	{
		for(int i = 0; i < hidedObjectsGUI.Length; i++)
		{
			hidedObjectsGUI[i].SetActive(true);
		}
	}

	void showOutOfFuel()
	{
		// For out of fuel the score window also needs the continue to have been used already;
		// otherwise the labels with the continue option show directly.
		if(dynamicLevelAndGreateScore() && ContinuousGameController.ContiniousUsed)
		{
			HealthData.StartTimerReestablish();
			windowGreatScore.Show(LevelDynamic.CurrentResult, showOutOfFuelLabels);
			StatDevToDev.LevelDynamicalComplete(LevelDynamic.CurrentResult);
		}
		else
		{			
			showOutOfFuelLabels();

			StatDevToDev.LevelFiled(LevelManager.CurrentLevel, LevelManager.CurrentType);
			HealthData.StartTimerReestablish();
		}
	}

	void showOutOfFuelLabels()
	{
		// Buying a continue is offered only if none was used yet.
		bool allowedBuyCont = !ContinuousGameController.ContiniousUsed;

		int levelContinues = 0;
		// PERCENT is a fraction: 0.25 is shown as 25.
		int percent = Mathf.RoundToInt(ContinuousGameController.PERCENT * 100);

		outOfFuel.show(allowedBuyCont, levelContinues, percent);
		hideGameGUI();
	}

	void showLevelClear()
	{		
		HealthData.AddHP(1);
		int nLevel = LevelManager.CurrentLevel;
		string level_type = LevelManager.CurrentType;
		byte numStars = GrassCutter.GetNumStars();

		StartsData.SaveNumStarsToLevel(level_type, nLevel, numStars);
		StartsData.CalcTotalStars();

		// Each flag records whether that stat levelled up, and is read later to open skill
		// windows.
		rewardUpgraded = BonusRewardData.UpgradeAfterLevelComplete(nLevel);
		energyUpgraded = FuelData.UpgradeAfterLevelComplete(nLevel);
		hpUpgraded = HealthData.UpgradeAfterLevelComplete(nLevel);
		powerupUpgrade = PowerupsData.UpgradeAfterLevelComplete(nLevel);

		// The achievement fires only when this level caused the upgrade and the stat reached its
		// maximum.
		if(energyUpgraded && FuelData.MaximalLevelComplete())
		{
			AchievementsManager.RegisterAction("NON_VOLATILE");
		}
		if(hpUpgraded && HealthData.MaximalLevelComplete())
		{
			AchievementsManager.RegisterAction("MAX_HP");
		}

		// Balance before the reward is paid, passed on to the clear screen.
		int oldNumCoins = Balance.GetNumCoins();
		bool firstReward;
		Balance.GetReward(level_type, nLevel, numStars, out firstReward);

		int time = TimeController.Seconds;
		int recordTime = RecordManager.GetRecord(nLevel, LevelManager.GetLevelType());
		// Equal times count as a record: a time of 45 against a record of 45 gives true.
		bool rec = time <= recordTime;

		levelClear.Show(nLevel, time, recordTime, rec, rewardUpgraded, energyUpgraded, hpUpgraded, numStars, oldNumCoins, firstReward, powerupUpgrade);
		hideGameGUI();
		StatDevToDev.LevelComplete(firstReward, nLevel, level_type, numStars, TimeController.Seconds, grassController.percent);
	}

	void showLevelFailed()
	{
		if(dynamicLevelAndGreateScore())
		{
			HealthData.StartTimerReestablish();
			windowGreatScore.Show(LevelDynamic.CurrentResult, showLevelFailedLabels);
			StatDevToDev.LevelDynamicalComplete(LevelDynamic.CurrentResult);
		}
		else
		{			
			showLevelFailedLabels();

			StatDevToDev.LevelFiled(LevelManager.CurrentLevel, LevelManager.CurrentType);
			HealthData.StartTimerReestablish();
		}
	}

	void showLevelFailedLabels()
	{
		// Here the continue offer depends on the HP continue, not the fuel one.
		bool allowedBuyCont = !ContinuousGameController.ContiniousHpUsed;
		levelFail.show(allowedBuyCont);
		hideGameGUI();
	}

	bool dynamicLevelAndGreateScore()
	{
		bool dynamicLevel = LevelManager.CurrentType.Equals("Dynamical");
		// True only for the "Dynamical" type with a result at or above the great-score threshold.
		return dynamicLevel && LevelDynamic.CurrentResult >= LevelDynamic.NUM_GREATE_SCORE;
	}

	private void OnDestroy()
	{
		EventManager.RemoveEventListener("startGame", showGameGUI);
		EventManager.RemoveEventListener("outOfFuel", showOutOfFuel);
		EventManager.RemoveEventListener("levelClear", showLevelClear);
		EventManager.RemoveEventListener("levelFiled", showLevelFailed);
	}
}
