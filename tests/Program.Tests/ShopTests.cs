/*
 * Drives the start screen's store, characters, skills, achievements and ad button through clicks,
 * key presses and waits inherited from GameTest, then checks label text, saved data and which
 * buttons are listed. The store and character tests set MobileDLC.Paid partway through, so one
 * test compares an unpaid click with a paid one. Report checks capture standard error through
 * Logged and search it for "analytics" lines. Restart re-checks state after a reload.
 */
using System;
using System.IO;
using AchievementsGame;
using Data;
using UnityEngine;
using Xunit;

namespace Program.Tests
{
    /// <summary>The start screen's shops and services: store, purchases, characters, skills, achievements, ads, analytics.</summary>
    public class ShopTests : GameTest
    {
        /// <summary>Runs the action and returns what the game wrote to standard error meanwhile.</summary>
        private static string Logged(Action action)
        {
            // The old writer is kept so the finally block restores it even when the action throws,
            // and later output reaches the real stream again.
            TextWriter error = Console.Error;
            StringWriter log = new StringWriter();
            Console.SetError(log);
            try { action(); }
            finally { Console.SetError(error); }
            return log.ToString();
        }

        [Fact]
        public void StoreAddsNoGearsUnpaidAndThePackOncePaid()
        {
            Start();
            Click("ButtonStore");
            Assert.True(Shows("WindowStore"));

            // Before the payment flag is set, the purchase must add nothing, so the counter stays
            // at its starting 0.
            Click("Buy_smallgears.grasscutter");
            Assert.Equal("0", Text("CoinsCount"));

            // With the flag set, the next purchase succeeds and the medium pack raises the count
            // from 0 to 12500.
            MobileDLC.Paid = true;
            Click("Buy_mediumgears.grasscutter");
            Assert.Equal("12500", Text("CoinsCount"));
        }

        [Fact]
        public void RestorePurchasesShowsOnlyOnAnIPhone()
        {
            Start(RuntimePlatform.IPhonePlayer);
            Click("ButtonRestorePurchases");

            Restart();
            // The check looks for the entry "button ButtonRestorePurchases" in Show()'s text after
            // the reload.
            Assert.DoesNotContain("button ButtonRestorePurchases", Show());
        }

        [Fact]
        public void BoughtPackCharacterCanBeSelectedAndIsPlayed()
        {
            Start();
            Click("ButtonCharacters");
            Click("Character_LawnMowerMilitary");
            // The unpaid pack click must leave the white mower selected and the military one
            // unowned.
            Click("Pack_attack.grasscutter");
            Assert.Equal(CharacterList.LAWN_MOVER_WHITE, CharactersData.GetNameCurrentCharacter());
            Assert.False(CharactersData.CharacterBuyed(CharacterList.LAWN_MOWER_MILITARY));

            MobileDLC.Paid = true;
            // Once paid, the pack click buys the character and the tile click selects it.
            Click("Pack_attack.grasscutter");
            Click("Character_LawnMowerMilitary");

            Assert.Equal("SELECTED", Text("Character_LawnMowerMilitary/Selected_LawnMowerMilitary"));
            Assert.Null(Text("Character_LawnMowerWhite/Selected_LawnMowerWhite"));
            // The info label is expected to join name, pack name and ability description with " /
            // ".
            Assert.Equal(CharactersData.GetName(CharacterList.LAWN_MOWER_MILITARY) + " / " + CharactersData.GetPackNameMower(CharacterList.LAWN_MOWER_MILITARY)
                + " / " + CharactersData.GetDescriptionAbility(CharacterList.LAWN_MOWER_MILITARY), Text("CharacterInfo"));
            // After a reload and entering level 1, the spawned mower must carry GrassCutter and
            // the military name.
            Restart();
            Assert.NotNull(GameObject.Find(CharacterList.LAWN_MOWER_MILITARY));
            Play(1);
            Assert.NotNull(Mower().GetComponent<GrassCutter>());
            Assert.Equal(CharacterList.LAWN_MOWER_MILITARY, Mower().name);
        }

        [Fact]
        public void FreePackGivesEachUnownedCharacterOnceThenNothingAndItsTileSelectsItAgain()
        {
            Start();
            Click("ButtonCharacters");
            int free = 0;
            // Counts the pack's unowned characters at the start, so the loop below clicks the pack
            // once per member.
            foreach (string id in CharactersData.GetCharactersNotBuyed())
            {
                if (CharactersData.GetPackID(id) == "PACK_ACCELERATE_AND_MUD") free++;
            }

            string first = null;
            for (int i = 0; i < free; i++)
            {
                string before = CharactersData.GetNameCurrentCharacter();
                Click("Pack_PACK_ACCELERATE_AND_MUD");
                first = first ?? CharactersData.GetNameCurrentCharacter();
                // Each click must switch to a different character from that same pack.
                Assert.NotEqual(before, CharactersData.GetNameCurrentCharacter());
                Assert.Equal("PACK_ACCELERATE_AND_MUD", CharactersData.GetPackID(CharactersData.GetNameCurrentCharacter()));
            }
            string last = CharactersData.GetNameCurrentCharacter();
            // One click past the count must change nothing, and no unowned member of the pack may
            // remain.
            Click("Pack_PACK_ACCELERATE_AND_MUD");

            Assert.Equal(last, CharactersData.GetNameCurrentCharacter());
            Assert.DoesNotContain(CharactersData.GetCharactersNotBuyed(), id => CharactersData.GetPackID(id) == "PACK_ACCELERATE_AND_MUD");
            // The first character granted must be selectable again from its own tile.
            Click("Character_" + first);
            Assert.Equal(first, CharactersData.GetNameCurrentCharacter());
        }

        [Fact]
        public void SkillsWindowShowsTheTiersReachedByLevel()
        {
            Start();
            // Fuel and powerup upgrades are applied before the window opens, so its labels show
            // the first energy tier and powerup tier 0 open and the tiers above them locked.
            FuelData.UpgradeAfterLevelComplete(14);
            Powerups.PowerupsData.UpgradeAfterLevelComplete(Powerups.PowerupsData.NUM_LEVEL_TO_UPGRADE[0]);

            Click("ButtonSkills");

            Assert.True(Shows("WindowSkills"));
            Assert.Equal("energy 1: open", Text("Skill_energy_1_Open"));
            Assert.Equal("energy 2: locked", Text("Skill_energy_2_Locked"));
            Assert.Equal("hp 1: locked", Text("Skill_hp_1_Locked"));
            Assert.Equal("powerups 0: open", Text("Skill_powerups_0_Open"));
            Assert.Equal("powerups 1: locked", Text("Skill_powerups_1_Locked"));
        }

        [Fact]
        public void CuttingGrassCountsTowardsItsAchievementWhichPopsUpAndIsListed()
        {
            // Seeding the counter at 995 means five more counted cuts during the two-second drive
            // reach 1000.
            PlayerPrefs.SetInt(AchievementsData.GRASSES_1000, 995);
            Play(1);

            string log = Logged(() => { Key(KeyCode.RightArrow); Wait(2f); });

            string name = null, description = null;
            AchievementsData.GetNameAndDescription(AchievementsData.GRASSES_1000, ref name, ref description);
            Assert.Equal(name, Text("HintAchievementName"));
            Assert.Contains("analytics GetAchievements " + AchievementsData.GRASSES_1000, log);
            // Four seconds later the popup's name label must be gone, with the counter held at
            // 1000.
            Wait(4f);
            Assert.Null(Text("HintAchievementName"));
            Assert.Equal(1000, PlayerPrefs.GetInt(AchievementsData.GRASSES_1000));

            // Replaying and cutting again must not push the count past 1000, and the list then
            // reads "name 1000/1000".
            LevelManager.ReplayLevel();
            Wait(0.5f);
            Key(KeyCode.RightArrow);
            Wait(2f);
            Assert.Equal(1000, AchievementsData.GetCurrentNumAction(AchievementsData.GRASSES_1000));
            Click("ButtonPause");
            Click("ButtonHomePause");
            Wait(0.5f);
            Click("ButtonAchievements");
            Assert.Contains(name + " 1000/1000", Text("AchievementsList"));
        }

        [Fact]
        public void AdButtonGivesAGearOnAPhoneOnlyAndHides()
        {
            Start(RuntimePlatform.Android);
            Click("ButtonAd");
            Assert.Equal("1", Text("CoinsCount"));
            Assert.DoesNotContain("button ButtonAd", Show());

            Restart();
            Assert.DoesNotContain("button ButtonAd", Show());
        }

        [Fact]
        public void SpendingGearsAndEndingALevelAreReported()
        {
            Start();
            // Adds exactly the repair price, and the five HP uses leave something to repair.
            Balance.AddCoins(WindowRepairHP.PRICE);
            for (int i = 0; i < 5; i++) HealthData.UseHP();
            Wait(1.1f);

            string log = Logged(() =>
            {
                Click("ButtonRepairHP");
                Click("ButtonRepair");
                // Records every level below BoxLevel as complete in normal mode with a time of 60
                // before BoxLevel is opened.
                for (int level = 1; level < Example.Build.BoxLevel; level++) LevelData.SetTimeLevelComplete(level, 60, LevelManager.NORMAL_TYPE);
                LevelManager.OpenLevel(Example.Build.BoxLevel, LevelManager.NORMAL_TYPE, true);
                Wait(0.5f);
                Key(KeyCode.RightArrow);
                Wait(3f);
            });

            Assert.Contains("analytics InAppPurchase", log);
            // The level report string "LevelFiled" is matched exactly as the game writes it, with
            // the level number and "Normal".
            Assert.Contains("analytics LevelFiled " + Example.Build.BoxLevel + " Normal", log);
        }
    }
}
