/*
 * Drives the level-select, Christmas and intro scenes through clicks, keys and waits, then checks
 * the shown text, the scene and the saved data. Progress is seeded with Complete instead of by
 * playing. OpenSelectLevel clicks ButtonPlay, so it only works from the start screen. HP is 5 on a
 * fresh launch, so each test can count what opening or repairing costs.
 */
using System;
using UnityEngine;
using Xunit;

namespace Program.Tests
{
    /// <summary>Choosing and opening levels: the tiles, HP, secret packs, Christmas, the endless level and comics.</summary>
    public class LevelSelectTests : GameTest
    {
        /// <summary>
        /// Needs the start screen to be current; after the half-second wait it asserts that the
        /// select scene loaded.
        /// </summary>
        private void OpenSelectLevel()
        {
            Click("ButtonPlay");
            Wait(0.5f);
            Scene(Scenes.SelectLevel);
        }

        /// <summary>
        /// Marks a level done without playing it; setting the next level's status to unblock is
        /// what turns that level's tile from locked to open.
        /// </summary>
        private static void Complete(string type, int level, int seconds, byte stars)
        {
            LevelData.SetTimeLevelComplete(level, seconds, type);
            LevelData.SetStatus(level + 1, type, LevelData.Status.unblock);
            Data.StartsData.SaveNumStarsToLevel(type, level, stars);
        }

        [Fact]
        public void TilesShowOpenLockedBossStarsAndBestTime()
        {
            Start();
            Complete(LevelManager.NORMAL_TYPE, 1, 75, 2);
            for (int level = 13; level <= 24; level++) Complete(LevelManager.NORMAL_TYPE, level, 60, 1);

            OpenSelectLevel();

            // 75 seconds is shown as minutes and seconds, 01:15; filled stars end in an asterisk,
            // so two of them match the two stars saved.
            Assert.Equal("01:15", Text("Level1/BestTime"));
            Assert.Equal(2, Show().FindAll(l => l.StartsWith("Level1/Star") && l.EndsWith("*")).Count);
            Assert.Equal("2", Text("Level2/Number"));
            // Completing level 1 unblocked level 2, so its tile shows a number and no lock, while
            // level 3 stays locked.
            Assert.Null(Text("Level2/Locked"));
            Assert.Equal("locked", Text("Level3/Locked"));
            // Two page turns reach the page that holds level 25, whose boss tile shows no number.
            Click("ButtonNextPage");
            Click("ButtonNextPage");
            Assert.Equal("boss", Text("Level25/Boss"));
            Assert.Null(Text("Level25/Number"));
        }

        [Fact]
        public void OpenTileSpendsOneHpAndLoadsTheGameLockedTileOpensNothing()
        {
            Start();
            Complete(LevelManager.NORMAL_TYPE, 1, 75, 2);
            OpenSelectLevel();

            // A locked tile keeps the select scene and costs no HP, while an open tile loads the
            // game and takes one HP, from 5 to 4.
            Click("Level3");
            Wait(0.5f);
            Scene(Scenes.SelectLevel);
            Assert.Equal(5, HealthData.NumHP);
            Click("Level2");
            Wait(0.5f);

            Scene(Scenes.Game);
            Assert.Equal(2, LevelManager.CurrentLevel);
            Assert.Equal(4, HealthData.NumHP);
        }

        [Fact]
        public void WithoutHpTheRepairWindowOpensAndRepairsForCoins()
        {
            Start();
            Complete(LevelManager.NORMAL_TYPE, 1, 75, 2);
            for (int i = 0; i < 5; i++) HealthData.UseHP();
            OpenSelectLevel();
            Wait(1.1f);
            Assert.Equal("x0", Text("HPCount"));

            Click("Level2");
            Assert.True(Shows("WindowRepairHP"));
            // With no coins, Repair opens the store instead and HP stays 0; closing the store
            // leaves a message window, which is closed as well.
            Click("ButtonRepair");
            Assert.True(Shows("WindowStore"));
            Assert.Equal(0, HealthData.NumHP);
            Click("WindowStoreClose");
            Click("WindowMessageClose");
            // Adding exactly the price lets the repair go through and leaves the balance at 0.
            Balance.AddCoins(WindowRepairHP.PRICE);
            Click("ButtonRepair");

            Assert.False(Shows("WindowRepairHP"));
            Assert.Equal(5, HealthData.NumHP);
            Assert.Equal("0", Text("CoinsCount"));
        }

        [Fact]
        public void OnAPhoneAnAdGivesAnHpInsteadOfTheRepairWindow()
        {
            Start(RuntimePlatform.Android);
            for (int i = 0; i < 5; i++) HealthData.UseHP();
            OpenSelectLevel();

            // On Android, a tile clicked with 0 HP gives one HP, 0 to 1, and no repair window
            // shows.
            Click("Level1");

            Assert.False(Shows("WindowRepairHP"));
            Assert.Equal(1, HealthData.NumHP);
        }

        [Fact]
        public void HpComesBackEveryHalfHourWhileClosedAndTheTimerShows()
        {
            Start();
            HealthData.UseHP();
            HealthData.UseHP();
            Assert.Equal(3, HealthData.NumHP);
            Wait(1.1f);
            // Either pattern passes, since a second may tick off the half-hour timer before it is
            // read.
            Assert.Matches("^(30:00|29:5)", Text("HPRepairTime"));

            // The saved start is moved 1860 seconds, half an hour and a minute, into the past, so
            // the relaunch gives back one HP, 3 to 4, and the timer shows 29 minutes or a little
            // less.
            long started = long.Parse(PlayerPrefs.GetString("HP_TIME_START_REESTABLISH"));
            PlayerPrefs.SetString("HP_TIME_START_REESTABLISH", (started - 1800 - 60).ToString());
            Restart();

            Assert.Equal("x4", Text("HPCount"));
            Assert.Matches("^(29:00|28:5)", Text("HPRepairTime"));
            // Three half hours back is more than the one missing HP needs, so HP stops at 5 and
            // the saved start becomes 0.
            PlayerPrefs.SetString("HP_TIME_START_REESTABLISH", (started - 3 * 1800).ToString());
            Wait(1.1f);
            Assert.Equal("x5", Text("HPCount"));
            Assert.Equal("0", PlayerPrefs.GetString("HP_TIME_START_REESTABLISH"));

            HealthData.UseHP();
            long now = long.Parse(PlayerPrefs.GetString("HP_TIME_START_REESTABLISH"));
            // Using an HP writes a new start; with that start an hour ahead the timer still shows
            // a fresh 30:00, and moving the rewritten start 31 minutes back refills the HP.
            PlayerPrefs.SetString("HP_TIME_START_REESTABLISH", (now + 3600).ToString());
            Wait(1.1f);
            Assert.Matches("^(30:00|29:5)", Text("HPRepairTime"));
            long restarted = long.Parse(PlayerPrefs.GetString("HP_TIME_START_REESTABLISH"));
            PlayerPrefs.SetString("HP_TIME_START_REESTABLISH", (restarted - 1800 - 60).ToString());
            Wait(1.1f);
            Assert.Equal("x5", Text("HPCount"));
        }

        [Fact]
        public void ChristmasTilesOpenTheirLevelsByTheirRules()
        {
            Start();
            Click("ButtonChristmasLevels");
            Wait(0.5f);
            Scene(Scenes.ChristmasLevels);
            Assert.Equal("locked", Text("ChristmasLevel2/Locked"));

            // The locked Christmas tile keeps the scene; the first tile loads the game in
            // Christmas mode together with its level object.
            Click("ChristmasLevel2");
            Wait(0.5f);
            Scene(Scenes.ChristmasLevels);
            Click("ChristmasLevel1");
            Wait(0.5f);

            Scene(Scenes.Game);
            Assert.Equal(LevelManager.CHRISMTAS, LevelManager.CurrentType);
            Assert.NotNull(GameObject.Find("LevelChristmas1(Clone)"));
        }

        [Fact]
        public void SecretTileSaysHowToUnlockItAndTheHiddenDoorOpensIt()
        {
            Start();
            OpenSelectLevel();
            // Until the normal levels before the door level are done, the secret tile only shows a
            // message.
            Click("Terminator1");
            Assert.Equal(Phrase.GetPhrase(201), Text("MessageText"));
            Click("WindowMessageClose");
            for (int level = 1; level < Example.Build.SecretDoorLevel; level++) Complete(LevelManager.NORMAL_TYPE, level, 60, 1);
            Click("ButtonHome");
            Wait(0.5f);
            OpenSelectLevel();
            Click("Level" + Example.Build.SecretDoorLevel);
            Wait(0.5f);

            // Driving right for two seconds in the door level is expected to load a secret-pack
            // level, unlock that pack's first level and set
            // AnywayOpenMainPackSelectLevelAfterComplete.
            Key(KeyCode.RightArrow);
            Wait(2f);

            Scene(Scenes.Game);
            Assert.Equal(LevelManager.TERMINATOR_TYPE, LevelManager.CurrentType);
            Assert.True(Data.SuperPackData.IsLevelUnlock(1, LevelManager.TERMINATOR_TYPE));
            Assert.True(LevelManager.AnywayOpenMainPackSelectLevelAfterComplete);
        }

        [Fact]
        public void MasterPackOpensTheEndlessLevelAfterSixteenLevelsWithItsPrize()
        {
            Start();
            OpenSelectLevel();
            Click("ButtonMasterPack");
            Assert.Equal(Phrase.GetPhrase(200), Text("MessageText"));
            Click("WindowMessageClose");
            // Completing levels 1 through MASTER_PACK_LEVELS turns the message into the unblock
            // window.
            for (int level = 1; level <= LevelSelectScreen.MASTER_PACK_LEVELS; level++) Complete(LevelManager.NORMAL_TYPE, level, 60, 1);

            Click("ButtonMasterPack");
            Assert.Equal("MASTER PACK", Text("UnblockName"));
            // Closing the unblock window loads the DYNAMICAL level 0 and gives the master-pack
            // prize.
            Click("WundowUnblockClose");
            Wait(0.5f);

            Scene(Scenes.Game);
            Assert.Equal(LevelManager.DYNAMICAL, LevelManager.CurrentType);
            Assert.Equal(0, LevelManager.CurrentLevel);
            Assert.True(Data.PrizeData.PrizeGiving(Data.PrizeData.MASTER_PACK));
        }

        [Fact]
        public void FirstLevelPlaysTheComicWhoseAnswerOpensTheLevelAndItCanBeSeenAgain()
        {
            Start();
            OpenSelectLevel();
            // The first level's tile opens the intro scene, and HP is still 5 there.
            Click("Level1");
            Wait(0.5f);
            Scene((int)ScenesList.ScenesName.Intro);
            Assert.Equal(5, HealthData.NumHP);
            Wait(1.5f);
            Assert.Equal("RING RING", Text("IncomingCall"));

            Click("ButtonAccept");
            Wait(1f);
            // Only the first five characters are compared with phrase 162.
            Assert.StartsWith(Phrase.GetPhrase(162).Substring(0, 5), Text("PageText1"));
            // Once the comic ends the game loads level 1, and only then is an HP spent.
            Wait(8f);

            Scene(Scenes.Game);
            Assert.Equal(1, LevelManager.CurrentLevel);
            Assert.Equal(4, HealthData.NumHP);
            Click("WindowMessageClose");
            Key(KeyCode.Escape);
            Click("ButtonSelectLevelPause");
            Wait(0.5f);
            Click("ComicsIntro");
            Wait(0.5f);
            Scene((int)ScenesList.ScenesName.Intro);
        }

        [Fact]
        public void DecliningTheCallRingsAgainAndSpikeTalks()
        {
            Start();
            // A false last argument plays the intro here, unlike Play, which passes true and lands
            // in the game scene.
            LevelManager.OpenLevel(1, LevelManager.NORMAL_TYPE, false);
            Wait(1.5f);

            // Declining stops the ringing; Spike makes it ring again within three seconds, shows
            // phrase 124 and saves 125 under the Spike phrase key.
            Click("ButtonDecline");
            Wait(0.5f);
            Scene((int)ScenesList.ScenesName.Intro);
            Assert.Null(Text("IncomingCall"));
            Click("ButtonSpike");
            Wait(3f);

            Assert.Equal("RING RING", Text("IncomingCall"));
            Assert.Equal(Phrase.GetPhrase(124), Text("SpikeSays"));
            Assert.Equal(125, PlayerPrefs.GetInt(SpikePhrases.ID_PHRASE_SPIKE));
        }
    }
}
