/*
 * Drives levels through simulated key presses, clicks and waits in game seconds, using example
 * levels or numbered ones. It then checks which named objects remain, the mower's fuel, speed and
 * position, on-screen texts and saved achievement counts. Some tests first call Start and buy a
 * character or apply upgrades, so the chosen mower, boosters or tank are in place before Play
 * loads the level. Objects are judged present or gone only by name, so each test relies on the
 * level naming its pieces as asserted.
 */
using AchievementsGame;
using Data;
using Powerups;
using UnityEngine;
using Xunit;

namespace Program.Tests
{
    /// <summary>What a level holds besides grass: hazards, monsters, animals, abilities, pickups, boosters, the endless level.</summary>
    public class ElementTests : GameTest
    {
        /// <summary>
        /// Present means Find still returns the object, so a destroyed object and a switched-off
        /// one both read as gone.
        /// </summary>
        private static bool Active(string name)
        {
            return GameObject.Find(name) != null;
        }

        [Fact]
        public void WaterSwallowsAPushedBoxAndDrownsTheMowerWhoStartsOverForFuel()
        {
            Play(Example.Build.WaterLevel);

            // Pushing right for 2.5 s sends the box into the water. Both the box and the tile
            // Water_4_0 stop being found, and the mower ends past x 4.5, across where that tile
            // was, with play still going.
            Key(KeyCode.RightArrow);
            Wait(2.5f);
            Assert.False(Active("Box"));
            Assert.False(Active("Water_4_0"));
            Assert.Equal(1, AchievementsData.GetCurrentNumAction(AchievementsData.DROP));
            Assert.True(Mower().position.x > 4.5f);
            Assert.True(Game.PlayState);

            // Fuel is read after the move up a row, so the 0.2 to 0.25 drop covers only the run
            // left, which ends with the mower back at the origin and DIVER counted once.
            Key(KeyCode.UpArrow);
            Wait(0.5f);
            float fuel = GrassCutter.GetNumFuel();
            Key(KeyCode.LeftArrow);
            Wait(2f);

            Assert.Equal(Vector3.zero, Mower().position);
            Assert.InRange(fuel - GrassCutter.GetNumFuel(), 0.2f, 0.25f);
            Assert.Equal(1, AchievementsData.GetCurrentNumAction(AchievementsData.DIVER));
        }

        [Fact]
        public void ALoweredHedgeLetsAPushedBoxThroughIntoTheMud()
        {
            Play(Example.Build.BoxLevel);
            // The hedge is built by hand at x 3 with an Animator beside it, and Hide is called
            // only after it has been in the running scene for 0.2 s.
            GameObject go = new GameObject("Hedge");
            go.transform.position = new Vector3(3, 0, 0);
            go.AddComponent<Animator>();
            Hedges.Hedge hedge = go.AddComponent<Hedges.Hedge>();
            Wait(0.2f);

            hedge.Hide();
            Key(KeyCode.RightArrow);
            Wait(3f);

            // Precision 1 compares both values rounded to one decimal, so the box must stop near x
            // 4; a box reaching the mud ends play.
            Assert.Equal(4f, GameObject.Find("Box").transform.position.x, 1);
            Assert.False(Game.PlayState);
        }

        [Fact]
        public void SandSlowsDriftwoodCostsFuelAndMudSendsTheMowerBack()
        {
            Play(Example.Build.TerrainLevel);

            Key(KeyCode.RightArrow);
            Wait(0.5f);
            // Half a second onto the sand leaves the speed between 0.1 and 1 and counts
            // OFF_ROAD_VEHICLE once.
            Assert.InRange(GrassCutter.GetVelocityTotal(), 0.1f, 1f);
            Assert.Equal(1, AchievementsData.GetCurrentNumAction(AchievementsData.OFF_ROAD_VEHICLE));
            Wait(2f);
            Assert.False(Active("Driftwood"));
            // Two seconds later the driftwood is gone and the tank holds 0.85 to 0.9.
            Assert.InRange(GrassCutter.GetNumFuel(), 0.85f, 0.9f);
            Assert.Equal(1, AchievementsData.GetCurrentNumAction(AchievementsData.I_AM_IN_THE_TANK));
            Wait(2f);

            // In the mud the speed is exactly zero, and 0.8 s later the mower is back at the
            // origin.
            Assert.Equal(0f, GrassCutter.GetVelocityTotal());
            Assert.InRange(GrassCutter.GetNumFuel(), 0.55f, 0.62f);
            Assert.Equal(1, AchievementsData.GetCurrentNumAction(AchievementsData.PIG));
            Wait(0.8f);
            Assert.Equal(Vector3.zero, Mower().position);
        }

        [Fact]
        public void ASprayCostsFuelAndAPortalTakesTheMowerToItsExit()
        {
            Play(Example.Build.PortalLevel);

            Key(KeyCode.RightArrow);
            Wait(1f);

            // The fountain stays while its spray object is off. The portal's exit leaves the mower
            // at z 1, one row up, and past x 4.5.
            Assert.True(Active("Fountain"));
            Assert.False(Active("SprayWater"));
            Assert.InRange(GrassCutter.GetNumFuel(), 0.88f, 0.9f);
            Assert.Equal(1f, Mower().position.z, 1);
            Assert.True(Mower().position.x > 4.5f);
        }

        [Fact]
        public void RammingAMonsterCostsFuelAndItComesBackAfterItsCountdown()
        {
            Play(Example.Build.RivalLevel);

            Key(KeyCode.RightArrow);
            Wait(1f);
            // One ram leaves 0.78 to 0.8 fuel and removes the monster. A second later its
            // countdown reads 04 or 05, as the regex allows either, and KAMIKAZE and DESTROYER
            // each count once.
            Assert.InRange(GrassCutter.GetNumFuel(), 0.78f, 0.8f);
            Assert.False(Active("GrassMonster"));
            Assert.Matches("^0[45]$", Text("RespawnTime"));
            Assert.Equal(1, AchievementsData.GetCurrentNumAction(AchievementsData.KAMIKAZE));
            Assert.Equal(1, AchievementsData.GetCurrentNumAction(AchievementsData.DESTROYER));

            // Five seconds on, the monster is back and its countdown is no longer shown, which
            // Text reports as null.
            Wait(5f);
            Assert.True(Active("GrassMonster"));
            Assert.Null(Text("RespawnTime"));
        }

        [Fact]
        public void ABossHitLeavesAThirdOfTheTankAndTheBossStands()
        {
            Play(Example.Build.BossLevel);

            Key(KeyCode.RightArrow);
            Wait(1f);

            // The boss takes the tank down to 0.34 to 0.35 and stays standing, so DESTROYER stays
            // at zero.
            Assert.InRange(GrassCutter.GetNumFuel(), 0.34f, 0.35f);
            Assert.True(Active("GrassMonsterBig"));
            Assert.Equal(0, AchievementsData.GetCurrentNumAction(AchievementsData.DESTROYER));
        }

        [Fact]
        public void DrivingAtABirdScaresItAway()
        {
            Play(Example.Build.BirdLevel);

            Key(KeyCode.RightArrow);
            Wait(0.5f);
            // The bird first rises above y 0, counting one scare, and is gone two seconds later.
            Assert.True(GameObject.Find("Bird").transform.position.y > 0f);
            Assert.Equal(1, AchievementsData.GetCurrentNumAction(AchievementsData.SCARED_BIRDS));
            Wait(2f);

            Assert.False(Active("Bird"));
        }

        [Fact]
        public void TheAbilityKeySpeedsTheMowerUpOnceForFiveSeconds()
        {
            Play(Example.Build.BirdLevel);
            Key(KeyCode.RightArrow);
            Wait(0.1f);
            float normal = GrassCutter.GetVelocityTotal();
            Assert.True(normal > 0f);

            // The boost is 1.5 times the speed read at 0.1 s, applies at once and hides the
            // ability button. After five seconds, a turn left reads the base speed again, and a
            // second press changes nothing.
            Key(KeyCode.LeftControl);
            Assert.Equal(normal * 1.5f, GrassCutter.GetVelocityTotal(), 3);
            Assert.False(Active("ButtonAdditionalOpportunity"));
            Wait(5f);
            Key(KeyCode.LeftArrow);
            Wait(0.1f);
            Assert.Equal(normal, GrassCutter.GetVelocityTotal(), 3);
            Key(KeyCode.LeftControl);
            Assert.Equal(normal, GrassCutter.GetVelocityTotal(), 3);
        }

        [Fact]
        public void MissilesOfAMowerWithThemBlowUpTheMonsterAhead()
        {
            Start();
            // Buying this character with the flag set, before Play, makes it the played mower. Its
            // missiles kill the monster, which counts DESTROYER but not KAMIKAZE, since nothing
            // rams it.
            CharactersData.CharacterBuy(CharacterList.LAWN_MOWER_CROWN_WHITE, true);
            Play(Example.Build.RivalLevel);

            Key(KeyCode.RightArrow);
            Key(KeyCode.LeftControl);
            Wait(1f);

            Assert.False(Active("GrassMonster"));
            Assert.Equal(1, AchievementsData.GetCurrentNumAction(AchievementsData.DESTROYER));
            Assert.Equal(0, AchievementsData.GetCurrentNumAction(AchievementsData.KAMIKAZE));
        }

        /// <summary>Plays the monster's level with a mower of that ability, moved up a row off the monster's.</summary>
        private void PlayAbility(string character)
        {
            Start();
            CharactersData.CharacterBuy(character, true);
            Play(Example.Build.RivalLevel);
            // The mower moves up to the row at z 1, so driving never rams the monster and only the
            // ability can reach it.
            Key(KeyCode.UpArrow);
            Wait(0.5f);
        }

        [Fact]
        public void FreezeTimeSlowsTheGameDownForItsCountdownWhichAPauseHolds()
        {
            PlayAbility(CharacterList.SPORT_LAWN_MOVER_BLUE);

            Key(KeyCode.LeftControl);
            Wait(1.5f);
            // After 1.5 s the game runs at the freeze's minimum scale with the count at 10. While
            // paused, TimeController.Seconds stays the same through five waited seconds.
            Assert.Equal(FreezeTimeController.MIN_TIME_SCALE, Time.timeScale, 3);
            Assert.Equal("10", Text("FreezeTimeCount"));
            Key(KeyCode.Escape);
            int seconds = TimeController.Seconds;
            Wait(5f);
            Assert.Equal(seconds, TimeController.Seconds);
            Click("ButtonContinue");
            Wait(3f);
            // Three seconds after continuing, the count still reads 10. Twelve more seconds bring
            // the scale back to 1 and hide the count.
            Assert.Equal("10", Text("FreezeTimeCount"));
            Wait(12f);

            Assert.Equal(1f, Time.timeScale, 3);
            Assert.Null(Text("FreezeTimeCount"));
        }

        [Fact]
        public void TheFreezeCommandAgainAddsTenSecondsToTheCountdown()
        {
            PlayAbility(CharacterList.LAWN_MOVER_WHITE);
            // The Period key starts a freeze whose count reads 9 at 2.4 s. A second press makes it
            // 19, and 19.7 s later the count is gone.
            Key(KeyCode.Period);
            Wait(2.4f);
            Assert.Equal("9", Text("FreezeTimeCount"));

            Key(KeyCode.Period);
            Assert.Equal("19", Text("FreezeTimeCount"));
            Wait(19.7f);

            Assert.Null(Text("FreezeTimeCount"));
        }

        [Fact]
        public void HomingMissilesFindTheMonster()
        {
            PlayAbility(CharacterList.LAWN_MOWER_SMILE);

            Key(KeyCode.LeftControl);
            Wait(3f);

            Assert.False(Active("GrassMonster"));
        }

        [Fact]
        public void AnAirAttackStrikesAcrossTheFieldAfterTheCall()
        {
            PlayAbility(CharacterList.LAWN_MOWER_MILITARY);

            Key(KeyCode.LeftControl);
            Wait(1f);
            // The strike is not instant: the monster still stands a second after the call and is
            // gone three seconds later, with no rocket left.
            Assert.True(Active("GrassMonster"));
            Wait(3f);

            Assert.False(Active("GrassMonster"));
            Assert.Empty(Object.FindObjectsOfType<RocketAirAttack>());
        }

        [Fact]
        public void AnAnimalLeavesDroppingsWhereItStands()
        {
            PlayAbility(CharacterList.BULL);

            Key(KeyCode.LeftControl);
            ShitAnimal droppings = Object.FindObjectOfType<ShitAnimal>();

            // The droppings land at (0, 0, 1), where PlayAbility left the mower, and their sound
            // is playing.
            Assert.Equal(new Vector3(0, 0, 1), droppings.transform.position);
            Assert.True(droppings.GetComponent<AudioSource>().isPlaying);
        }

        [Fact]
        public void TheDetonatorBombGoesOffAtTheNextPress()
        {
            PlayAbility(CharacterList.LAWN_MOWER_HEART_WHITE);
            Key(KeyCode.RightArrow);
            Wait(0.7f);

            Key(KeyCode.LeftControl);
            BombWithManualDetonate bomb = Object.FindObjectOfType<BombWithManualDetonate>();
            // The first press drops the bomb at the mower's spot (3, 0, 1). The monster survives
            // while the mower drives away, and only the second press blows it up.
            Assert.Equal(new Vector3(3, 0, 1), bomb.transform.position);
            Key(KeyCode.LeftArrow);
            Wait(1f);
            Assert.True(Active("GrassMonster"));
            Key(KeyCode.LeftControl);
            Wait(0.5f);

            Assert.False(Active("GrassMonster"));
        }

        [Fact]
        public void TheBombBlowsUpEveryMonsterAndIsReadyAgain()
        {
            Play(Example.Build.RivalLevel);
            Key(KeyCode.UpArrow);

            // The bomb button kills every monster at once and then shows as ready again, not in
            // its off state.
            Click("ButtonBomb");

            Assert.False(Active("GrassMonster"));
            Assert.Equal(1, AchievementsData.GetCurrentNumAction(AchievementsData.DESTROYER));
            Assert.True(Active("ButtonBomb"));
            Assert.False(Active("ButtonBombOff"));
        }

        [Fact]
        public void APickedUpGunContainerArmsTheDroneWhichFires()
        {
            Start();
            // Fuel is upgraded to its maximum, so the mower keeps going while the loop waits up to
            // 120 s, checking each second, for a container on level 16.
            for (int i = 0; i < FuelData.MAXIMAL_LEVEL; i++) FuelData.UpgradeAfterLevelComplete(LevelData.NUM_LEVELS);
            Play(16);
            Key(KeyCode.RightArrow);
            PowerupContainer container = null;
            for (int second = 0; container == null && second < 120; second++)
            {
                Wait(1f);
                container = Object.FindObjectOfType<PowerupContainer>();
            }
            Assert.NotNull(container);
            Assert.Equal("30", Text("ContainerTime"));

            Key(KeyCode.LeftArrow);
            Wait(2.5f);
            if (container != null) Key(KeyCode.UpArrow);
            Wait(0.5f);

            // Going back left and then up drives onto the container. The check uses == rather than
            // Assert.Null, so a destroyed container counts as null through the engine's object
            // equality.
            Assert.True(container == null);
            // The pickup swaps the drone's normal gun for three shots, and Z then fires drone
            // bullets.
            Assert.True(Active("GunThreeShots"));
            Assert.False(Active("GunNormal"));
            Key(KeyCode.Z);
            Wait(0.2f);
            Assert.NotEmpty(Object.FindObjectsOfType<BullletDroneGun>());
        }

        [Fact]
        public void APowerballShotBurstsOnTheMonsterAndStaysUntilItsShotsAreSpent()
        {
            Play(Example.Build.RivalLevel);
            Key(KeyCode.RightArrow);
            // The powerball gun is armed by dispatching its event directly. Its bullet is still
            // found after the monster is gone, and none remain six seconds later.
            EventManager.DispatchEvent(PowerupEvents.GUN_POWERBALL);
            Key(KeyCode.Z);
            Wait(1f);

            Assert.False(Active("GrassMonster"));
            Assert.NotEmpty(Object.FindObjectsOfType<BulletPowerballDroneGun>());
            Wait(6f);
            Assert.Empty(Object.FindObjectsOfType<BulletPowerballDroneGun>());
        }

        [Fact]
        public void ABatteryBoughtAndSwitchedOnBeforeTheRunEnlargesTheTankOnce()
        {
            Start();
            // Passing the first upgrade level opens the boosters, and coins equal to the battery's
            // price leave a balance of 0 after one is bought.
            PowerupsData.UpgradeAfterLevelComplete(PowerupsData.NUM_LEVEL_TO_UPGRADE[0]);
            Balance.AddCoins(PowerupsData.GetPrice(PowerupsData.TypePowerup.Battery));
            Click("ButtonStore");
            Click("BuyBoosterBattery");
            Assert.Equal("0", Text("CoinsCount"));
            Click("WindowStoreClose");

            Play(2);
            // Clicking the booster switches it on (phrase 154). At the run's start the third bar
            // turns green and the count drops from 4 to 3. A replay shows the booster off (phrase
            // 153), so it lasts one run.
            Assert.Equal("4", Text("BoosterBattery/BoosterBatteryCount"));
            Click("BoosterBattery");
            Assert.Equal(Phrase.GetPhrase(154), Text("BoosterBattery/BoosterBatteryState"));
            Key(KeyCode.RightArrow);

            Assert.Equal("[green]", Text("BigBatteryBar3Green"));
            Assert.Equal(3, PowerupsData.GetCount(PowerupsData.TypePowerup.Battery));
            LevelManager.ReplayLevel();
            Wait(0.5f);
            Assert.Equal(Phrase.GetPhrase(153), Text("BoosterBattery/BoosterBatteryState"));
        }

        [Fact]
        public void ABlueForceFieldFromItsButtonTakesTheMonstersHit()
        {
            Start();
            PowerupsData.UpgradeAfterLevelComplete(PowerupsData.NUM_LEVEL_TO_UPGRADE[0]);
            // Two upgrade levels open the blue field booster; its button stays hidden until the
            // booster is clicked before the run.
            PowerupsData.UpgradeAfterLevelComplete(PowerupsData.NUM_LEVEL_TO_UPGRADE[1]);
            Play(Example.Build.RivalLevel);
            Assert.False(Active("ButtonBlueForceField"));

            for (int i = 0; i < 3; i++) Click("BoosterBlueForceField");
            int uses = 0;
            EventManager.AddEventListener(PowerupEvents.ACTIVATE_FORCE_FIELD_BLUE, () => uses++);
            Key(KeyCode.RightArrow);
            Click("ButtonBlueForceField");
            Wait(1f);

            // The listener sees one activation, the monster is gone, fuel stays at 0.98 or more,
            // and the button hides after its single use.
            Assert.Equal(1, uses);
            Assert.False(Active("GrassMonster"));
            Assert.InRange(GrassCutter.GetNumFuel(), 0.98f, 1f);
            Assert.False(Active("ButtonBlueForceField"));
        }

        [Fact]
        public void EndlessLevelCountsCutGrassKeepsTheRecordAndItsMonsterCloses()
        {
            Start();
            // Level 0 of the dynamical type starts the endless mode with only GrassMonster0
            // present.
            LevelManager.OpenLevel(0, LevelManager.DYNAMICAL, true);
            Wait(0.5f);
            Transform monster = GameObject.Find("GrassMonster0").transform;
            Assert.False(Active("GrassMonster1"));

            Key(KeyCode.RightArrow);
            Wait(2f);
            float distance = Vector3.Distance(monster.position, Mower().position);
            Wait(3f);

            // Between 2 s and 5 s into the run, the distance to the mower must shrink by more than
            // one unit.
            Assert.True(Vector3.Distance(monster.position, Mower().position) < distance - 1f);
            int cut = LevelDynamic.NumGrass;
            Assert.True(cut > 0);
            // The cut count shows as four digits, so 37 reads 0037. Leaving by pause and home
            // saves it as the record, which the menu shows after Phrase.RECORD and ": ".
            Assert.Equal(cut.ToString("D4"), Text("DynamicGrass"));
            Click("ButtonPause");
            Click("ButtonHomePause");
            Wait(0.5f);
            Assert.Equal(cut, LevelDynamic.NumRecordGrass);
            Click("ButtonPlay");
            Wait(0.5f);
            Assert.Equal(Phrase.GetPhrase(Phrase.RECORD) + ": " + cut, Text("ButtonMasterPack/DynamicRecord"));
        }
    }
}
