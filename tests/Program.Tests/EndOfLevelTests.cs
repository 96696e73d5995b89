/*
 * Plays levels to their end, by driving the mower or by opening a level after setting saved data.
 * It then checks the result screens' texts, the saved stars, times, coins, HP and unlocks, and the
 * windows that follow one another. Show lists visible texts as "name: text" lines and Shows tells
 * whether a window is open. Windows are dismissed in order by clicking their close buttons, which
 * the later checks depend on.
 */
using System.Collections.Generic;
using GrassCutters.Controllers;
using UnityEngine;
using Xunit;

namespace Program.Tests
{
    /// <summary>What follows a level's end: the result screens, their windows and buttons.</summary>
    public class EndOfLevelTests : GameTest
    {
        /// <summary>Cuts the plain lawn's two rows, then lets the result screen count up.</summary>
        private void CutAll()
        {
            Key(KeyCode.RightArrow);
            Wait(2f);
            Key(KeyCode.UpArrow);
            Wait(0.5f);
            Key(KeyCode.LeftArrow);
            Wait(8f);
        }

        [Fact]
        public void ClearedLevelSavesStarsTimeAndCoinsAndOpensTheNext()
        {
            Play(1);

            CutAll();

            Assert.Equal(Phrase.GetPhrase(182), Text("LevelCompleteTitle"));
            Assert.Equal("LEVEL 1", Text("ClearLevel"));
            Assert.Equal("00:03", Text("ClearTime"));
            Assert.Equal(Phrase.GetPhrase(181), Text("NewRecord"));
            // Three stars are saved, and every Star line on screen reads *.
            Assert.Equal(3, Data.StartsData.GetNumStarsToLevel(LevelManager.NORMAL_TYPE, 1));
            Assert.Equal(3, Show().FindAll(l => l.StartsWith("Star") && l.EndsWith(": *")).Count);
            Assert.Equal(3, LevelData.GetTimeLevelComplete(1, LevelManager.NORMAL_TYPE));
            // Coins are three times the per-star reward plus the first-completion bonus, and the
            // shown total matches the balance.
            int reward = 3 * Data.BonusRewardData.GetRewardStar(LevelManager.NORMAL_TYPE, 1) + Balance.NUM_BONUS_FOR_FIRST_COMPLETE;
            Assert.Equal(reward, Balance.GetNumCoins());
            Assert.Equal(reward.ToString(), Text("TotalCoins"));
            Assert.Equal(LevelData.Status.unblock, LevelData.GetStatus(2, LevelManager.NORMAL_TYPE));
            // HP is 5 after the clear and 4 once Next opens level 2, so starting a level spends
            // one.
            Assert.Equal(5, HealthData.NumHP);

            Assert.True(Shows("WindowNewRank"));
            Assert.Equal("GARDENER", Text("NewRankName"));
            Click("WindowNewRankClose");
            Click("ButtonsNormalNext");
            Wait(0.5f);
            Assert.Equal(2, LevelManager.CurrentLevel);
            Assert.Equal(4, HealthData.NumHP);
        }

        [Fact]
        public void NextAfterASecretLevelPlaysItAgainAndOpensNoOtherSecretLevel()
        {
            Start();
            Data.SuperPackData.UnlockLevel(1, LevelManager.TERMINATOR_TYPE);
            LevelManager.OpenLevel(1, LevelManager.TERMINATOR_TYPE, true);
            Wait(0.5f);

            CutAll();
            // Clearing secret level 1 leaves secret level 2 locked, and Next reopens level 1 of
            // the same type.
            Assert.False(Data.SuperPackData.IsLevelUnlock(2, LevelManager.TERMINATOR_TYPE));
            Click("ButtonsSecretNext");
            Wait(0.5f);

            Scene(Scenes.Game);
            Assert.Equal(LevelManager.TERMINATOR_TYPE, LevelManager.CurrentType);
            Assert.Equal(1, LevelManager.CurrentLevel);
        }

        [Fact]
        public void ReplayGivesNoFirstBonusAndHomeSpendsNoHp()
        {
            Play(1);
            CutAll();
            Click("WindowNewRankClose");
            int coins = Balance.GetNumCoins();
            LevelManager.ReplayLevel();
            Wait(0.5f);

            CutAll();
            // A replay's gain lies between three stars' reward and one less than the first-time
            // bonus. Paying that bonus again would push the gain out of range.
            Assert.InRange(Balance.GetNumCoins() - coins, 3 * Data.BonusRewardData.GetRewardStar(LevelManager.NORMAL_TYPE, 1), Balance.NUM_BONUS_FOR_FIRST_COMPLETE - 1);
            Assert.Null(Text("FirstRewardCoins"));
            int hp = HealthData.NumHP;
            Click("ButtonsNormalHome");
            Wait(0.5f);

            Scene(Scenes.StartScreen);
            // Going home from the result screen leaves HP unchanged.
            Assert.Equal(hp, HealthData.NumHP);
        }

        [Fact]
        public void FollowUpWindowsComeInOrderBatteryNewSkillAndReview()
        {
            Play(8);
            CutAll();
            Click("WindowNewRankClose");
            Assert.True(Shows("WindowUnblockBattery"));
            Assert.True(FuelController.NormalBatteryUnlocked);
            Click("WindowUnblockBatteryClose");

            // The level before is marked as done first, and level 14 then gives the first energy
            // upgrade with its window.
            LevelData.SetTimeLevelComplete(13, 60, LevelManager.NORMAL_TYPE);
            LevelManager.OpenLevel(14, LevelManager.NORMAL_TYPE, true);
            Wait(0.5f);
            CutAll();
            Assert.True(Shows("WindowNewSkill"));
            Assert.Equal("ENERGY 1", Text("item_energy_1"));
            Assert.Null(Text("item_hp_1"));
            Assert.Equal(1, Data.FuelData.CurrentLevel);
            Click("WindowNewSkillClose");

            LevelData.SetTimeLevelComplete(49, 60, LevelManager.NORMAL_TYPE);
            LevelManager.OpenLevel(50, LevelManager.NORMAL_TYPE, true);
            Wait(0.5f);
            CutAll();
            Click("WindowNewRankClose");
            Assert.Equal("ENERGY 2", Text("item_energy_2"));
            Click("WindowNewSkillClose");
            Assert.True(Shows("WindowNewSkill"), "a second upgrade of the same level has its window too");
            // Level 50 shows several skill windows in a row. The loop closes each one and gathers
            // its item lines, and the review window comes last, closing on Rate.
            List<string> shown = new List<string>();
            while (Shows("WindowNewSkill"))
            {
                shown.AddRange(Show().FindAll(l => l.StartsWith("item_")));
                Click("WindowNewSkillClose");
            }
            Assert.Contains("item_powerups_0: POWERUPS 0", shown);
            Assert.True(Shows("WindowReview"));
            Click("ButtonRate");
            Assert.False(Shows("WindowReview"));
        }

        [Fact]
        public void LostBoxFailsTheLevelAndItsScreenOffersTheChoices()
        {
            Play(Example.Build.BoxLevel);

            Key(KeyCode.RightArrow);
            Wait(3f);

            Assert.False(Game.PlayState);
            Assert.Equal("GAME OVER", Text("LevelFailedTitle"));
            // The failure screen shows HP going from 5 to 4. Repeating spends one more, leaving 3,
            // with the level waiting for its first move.
            Assert.Equal("x5", Text("OldHP"));
            Assert.Equal("x4", Text("HP"));
            Click("ButtonRepeatFailed");
            Wait(0.5f);
            Assert.Equal(3, HealthData.NumHP);
            Assert.False(Game.Started);
        }

        [Fact]
        public void OutOfFuelAnAdGivesBackFuelOnce()
        {
            Play(1);
            Key(KeyCode.RightArrow);
            // After 35 s of driving the tank is empty. The ad restores about 0.3 fuel once, and
            // when that runs out 12 s later the recharge question is not offered again.
            Wait(35f);
            Assert.Equal(Phrase.GetPhrase(178), Text("RechargeQuestion"));

            Click("ButtonContinueAd");
            Assert.True(Game.PlayState);
            Assert.True(ContinuousGameController.ContiniousUsed);
            Assert.InRange(GrassCutter.GetNumFuel(), 0.29f, 0.31f);
            Assert.Null(Text("OutOfEnergyTitle"));
            Key(KeyCode.UpArrow);
            Wait(0.5f);
            Assert.True(Mower().position.z > 0.5f);
            Wait(12f);

            Assert.False(Game.PlayState);
            Assert.Equal(Phrase.GetPhrase(177), Text("OutOfEnergyTitle"));
            Assert.Null(Text("RechargeQuestion"));
            Click("ButtonHomeOutOfFuel");
        }

        [Fact]
        public void RankComesFromTheTotalStarsAndItsWindowMarksIt()
        {
            Start();
            // Four levels at three stars give 12 in total, and Restart brings back the start
            // screen to show it. In the ranks window only the current rank is marked, and the next
            // one lists the stars it needs.
            for (int level = 1; level <= 4; level++) Data.StartsData.SaveNumStarsToLevel(LevelManager.NORMAL_TYPE, level, 3);
            Data.StartsData.CalcTotalStars();
            Restart();

            Assert.Equal("12", Text("StarsTotal"));
            Assert.Equal(Data.RankData.GetNameRankAtIndex(Data.RankData.GetIndexRankAtStars(12)), Text("RankName"));
            Click("ButtonRanks");
            Assert.True(Shows("WindowCurrentRank"));
            int index = Data.RankData.GetCurrentIndexRank();
            Assert.Equal("<", Text("RankCurrent" + index));
            Assert.Null(Text("RankCurrent" + (index + 1)));
            Assert.Equal(Data.RankData.GetNumStarsAtIndex(index + 1).ToString(), Text("RankStars" + (index + 1)));
        }
    }
}
