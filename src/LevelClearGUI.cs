/*
 * Runs the level-clear screen as a timed sequence. Show stores the results, picks a button set,
 * blocks its buttons and shows the coin total from before the reward. completeAnimation then
 * starts coroutines that reveal the record label, the stars with their coin count-up and the
 * first-completion bonus. CheckRank unblocks the buttons and walks a chain of optional popups,
 * each opened with the next check as its close callback. The chain runs through rank, battery
 * unlock, four skill upgrades and the free mower trial, then the review prompt and the ad HP
 * offer.
 */
using GrassCutters.Controllers;
using System.Collections;
using System.Collections.Generic;
using Data;
using UnityEngine;
using UnityEngine.UI;
using Powerups;

public class LevelClearGUI : MonoBehaviour
{
	#region Time
	[Header("Time")]
	[SerializeField]
	private Text labelTime;
	[SerializeField]
	private GameObject labelNewRecord;
	#endregion

	[Header("MainComponents")]
	[SerializeField]
	private Text labelLevel;
	[SerializeField]
	private Star[] stars;
	[SerializeField]
	private ItemsShowedByTime buttonsToNormalLevel;
	[SerializeField]
	private ItemsShowedByTime buttonsToSecretLevel;
	[SerializeField]
	private IWindwow windowUnblockBattery;
	[SerializeField]
	private GameObject coinsInfo;
	[SerializeField]
	private Text labelNumCoins;
	[SerializeField]
	private GameObject firstReward;
	[SerializeField]
	private Text labelFirstReward;
	[SerializeField]
	private Text labelTotalCoins;
	
	private ItemsShowedByTime currentButtons;

	private bool record;
	private bool rewardUpgraded;
	private bool energyUpgraded;
	private bool hpUpgraded;
	private int nLevel;
	private int time;
	private int timeRec;

	private bool isFirstReward;
	private bool powerupUpgrade;

	private byte numStars;

	private int oldNumCoins;

	private WaitForSeconds wait005Sec;
	private WaitForSeconds wait05Sec;
	private WaitForSeconds wait025Sec;
	private WaitForSeconds waitSec;

	private int coins;
	private int totalCoins;

	private bool unblockButtons;

	private void OnEnable()
	{
		EventManager.AddEventListener("UPDATE_NUM_COINS", UpdateInfoTotalCoins);
	}

	private void OnDisable()
	{
		EventManager.RemoveEventListener("UPDATE_NUM_COINS", UpdateInfoTotalCoins);
	}

	/// <summary>
	/// While enabled, any coin update shows the real balance, even in the middle of a count-up.
	/// </summary>
	private void UpdateInfoTotalCoins()
	{
		labelTotalCoins.text = Balance.GetNumCoins().ToString();
	}

	public void Show(int nLevel, int time, int timeRec, bool record, bool rewardUpgraded, bool energyUpgraded, bool hpUpgraded, byte numStars, int oldNumCoins, bool isFirstReward, bool powerupUpgrade)
	{
		HideElements();

		wait005Sec = new WaitForSeconds(0.05f);
		wait05Sec = new WaitForSeconds(0.5f);
		wait025Sec = new WaitForSeconds(0.25f);
		waitSec = new WaitForSeconds(1f);

		this.nLevel = nLevel;
		this.time = time;
		this.timeRec = timeRec;
		this.record = record;
		this.rewardUpgraded = rewardUpgraded;
		this.energyUpgraded = energyUpgraded;
		this.hpUpgraded = hpUpgraded;
		this.numStars = numStars;
		this.isFirstReward = isFirstReward;
		this.oldNumCoins = oldNumCoins;
		this.powerupUpgrade = powerupUpgrade;

		// Normal, Christmas and flagged super packs use the normal-level buttons; every other type
		// uses the secret set.
		if(LevelManager.CurrentType.Equals("Normal") ||
			LevelManager.CurrentType.Equals("Christmas") ||
			(LevelManager.IsSuperPack(LevelManager.CurrentType) && LevelManager.AnywayOpenMainPackSelectLevelAfterComplete))
		{
			currentButtons = buttonsToNormalLevel;
		}
		else
		{
			currentButtons = buttonsToSecretLevel;
		}

		// The buttons stay blocked until CheckRank or the two-second backup call in ShowStars
		// unblocks them.
		currentButtons.BlockButtons();
		unblockButtons = false;


		labelLevel.text = string.Format(Phrase.GetPhrase(183),nLevel);
		labelTime.text = Utils.TimeConverter.SecondToMinSecPoints(time);
		this.gameObject.SetActive(true);
		// Starts from the balance without this level's reward, since that reward was already paid:
		// 500 coins, 3 stars at 10 and a first bonus of 50 give 420.
		totalCoins = Balance.GetNumCoins() - numStars * BonusRewardData.GetRewardStar(LevelManager.CurrentType, nLevel) - (isFirstReward ? Balance.NUM_BONUS_FOR_FIRST_COMPLETE: 0);
		labelTotalCoins.text =  totalCoins.ToString();
	}

	void HideElements()
	{
		labelNewRecord.SetActive(false);
		buttonsToNormalLevel.gameObject.SetActive(false);
		buttonsToSecretLevel.gameObject.SetActive(false);
		coinsInfo.SetActive(false);
		firstReward.SetActive(false);
		DisableStars();
	}

	void DisableStars()
	{
		// Stars the player already held show as unlocked and the rest as disabled: with 2 old
		// stars, indices 0 and 1 unlock.
		int num = Game.OldNumStars - 1;
		for (int i = 0; i < stars.Length; i++)
		{
			if (num >= i)
			{
				stars[i].unlockState();
			}
			else
			{
				stars[i].disable();
			}
		}
	}

	public void showButtons()
	{
		currentButtons.StartShowed();
	}

	public void completeAnimation()
	{
		StartCoroutine(ShowLabels(record));
	}

	private IEnumerator ShowLabels(bool record)
	{		
		if(record)
		{
			yield return wait05Sec;
			labelNewRecord.SetActive(true);
			yield return wait05Sec;
		}

		InitCoins();
		yield return wait05Sec;
		StartCoroutine(ShowStars());
	}

	void InitCoins()
	{
		coins = 0;
		labelNumCoins.text = "+0";
		coinsInfo.SetActive(true);
	}

	IEnumerator ShowStars()
	{
		int numNewStars = StartsData.TotalStars - Game.OldTotalStars;
		yield return wait025Sec;
		int totalStars = StartsData.TotalStars;
		int oldTotalStars = totalStars;
		// One star appears every half second, each adding its reward; each 0.25 s count-up ends
		// before the next star starts.
		for(int i = 0; i < numStars; i++)
		{
			yield return wait05Sec;
			stars[i].enable();
			if(!stars[i].isUnlockStateBefore)
			{
				oldTotalStars--;
			}
			StartCoroutine(AddCoins(BonusRewardData.GetRewardStar(LevelManager.CurrentType, nLevel)));
		}
			// Sets the full star reward at once, e.g. 3 stars at 10 give +30; the last count-up is
			// still running and ends on the same value.
			labelNumCoins.text = "+" + BonusRewardData.GetRewardStar(LevelManager.CurrentType, nLevel) * numStars;
		yield return waitSec;
		// The bonus count-up lasts 20 steps of 0.05 s, and the 1.25 s wait lets it finish first.
		if(isFirstReward)
		{
			firstReward.gameObject.SetActive(true);
			StartCoroutine(ShowCoinsFirstReward(Balance.NUM_BONUS_FOR_FIRST_COMPLETE));
			yield return waitSec;
			yield return wait025Sec;
		}

		labelTotalCoins.text = Balance.GetNumCoins().ToString();
		CheckRank();

		Invoke("UnblockButtons", 2f);//backup unblock
	}

	IEnumerator AddCoins(int numNewCoins)
	{
		float coinsF = coins;
		// Counts up in five equal steps of 0.05 s: starting from 0 and adding 7 shows +1, +3, +4,
		// +6, +7.
		float totalCoins = coins + numNewCoins;
		float coinsByStep = numNewCoins / 5f;
		for(byte i = 0; i < 5; i++)
		{
			coinsF += coinsByStep;
			labelNumCoins.text = "+" + Mathf.RoundToInt(coinsF).ToString();
			labelTotalCoins.text = Mathf.RoundToInt(this.totalCoins + coinsF).ToString();

			yield return wait005Sec;
		}

		// Saved as the running star total so the next call and the bonus count-up start from it.
		coins = Mathf.RoundToInt(totalCoins);

		labelTotalCoins.text = Mathf.RoundToInt(this.totalCoins + totalCoins).ToString();
		labelNumCoins.text = "+" + coins.ToString();
	}

	IEnumerator ShowCoinsFirstReward(int totalCoins)
	{
		float coinsF = 0;		
		float coinsByStep = totalCoins / 20f;
		labelFirstReward.text = "+0";
		for(byte i = 0; i < 20; i++)
		{
			coinsF += coinsByStep;
			labelFirstReward.text = "+" + Mathf.RoundToInt(coinsF).ToString();
			// The total includes the star coins already counted in coins.
			labelTotalCoins.text = Mathf.RoundToInt(this.totalCoins + coins + coinsF).ToString();
			yield return wait005Sec;
		}
		// Ends on the exact bonus in case the float steps drift.
		coinsF = totalCoins;
		labelFirstReward.text = "+" + coinsF.ToString();
		labelTotalCoins.text = Mathf.RoundToInt(this.totalCoins + coins + coinsF).ToString();
	}
		
	void CheckRank()
	{
		showButtons();
		UnblockButtons();
		// A rank above the one held before the level opens the rank window first.
		int currentRankIndex = Data.RankData.GetCurrentIndexRank();
		if(currentRankIndex > Game.OldIndexRank)
		{
			WindowNewRank.Open(CheckBatteryUnblock);
		}
		else
		{
			CheckBatteryUnblock();
		}
	}

	void CheckBatteryUnblock()
	{
		// Runs only on normal level 8, and only while the normal battery is still locked.
		if(!FuelController.NormalBatteryUnlocked &&
			LevelManager.CurrentLevel == 8 &&
			LevelManager.CurrentType.Equals("Normal"))
		{
			FuelController.UnlockNormalBattery();
			windowUnblockBattery.open(CheckEnergyUpgraded);
		}
		else
		{
			CheckEnergyUpgraded();
		}
	}

	void CheckEnergyUpgraded()
	{
		if(energyUpgraded)
		{
			// Each flag is cleared when its window opens, so that window opens once per clear.
			energyUpgraded = false;
			WindowNewSkill.Open(SkillsData.TypeSkill.energy, FuelData.CurrentLevel, CheckHPUpgraded);
		}
		else
		{
			CheckHPUpgraded();
		}
	}

	void CheckHPUpgraded()
	{
		if(hpUpgraded)
		{
			hpUpgraded = false;
			WindowNewSkill.Open(SkillsData.TypeSkill.hp, HealthData.CurrentLevel, CheckBonusRewardUpgraded);
		}
		else
		{
			CheckBonusRewardUpgraded();
		}
	}

	void CheckBonusRewardUpgraded()
	{
		if(rewardUpgraded)
		{
			rewardUpgraded = false;
			WindowNewSkill.Open(SkillsData.TypeSkill.bonusReward, BonusRewardData.CurrentLevel, CheckPowerupsUpgraded);
		}
		else
		{
			CheckPowerupsUpgraded();
		}
	}

	void CheckPowerupsUpgraded()
	{
		if(powerupUpgrade)
		{
			powerupUpgrade = false;
			WindowNewSkill.Open(SkillsData.TypeSkill.powerups, PowerupsData.CurrentLevel, CheckTryMower);
		}
		else
		{
			CheckTryMower();
		}
	}

	void CheckTryMower()
	{
		// The trial window opens only when the trial check returns false; otherwise CheckRateUs is
		// left to that check's callback.
		if(!TryFreeData.CheckCompleteTryMower(CheckRateUs))
		{
			WindowTryFree.Open(CheckRateUs);
		}
	}

	void CheckRateUs()
	{
		// The review prompt appears from normal level 50 up, and the ad HP offer is checked every
		// time.
		if(LevelManager.CurrentLevel >= 50 && LevelManager.CurrentType.Equals("Normal"))
		{
			WindowReview.Open();
		}

		AdHpRewardManager.CheckOffer();
	}

	/// <summary>
	/// Runs at most once per showing; Show resets the flag.
	/// </summary>
	void UnblockButtons()
	{
		if(unblockButtons)
		{
			return;
		}
		unblockButtons = true;
		currentButtons.UnblockButtons();
	}

	public void DisapatchGideLevel()
	{
		EventManager.DispatchEvent("HIDE_LEVEL_GAMEOBJECT");
	}
}
