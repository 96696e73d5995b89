/*
 * Plays levels through keys, clicks and waits, then reads the mower's position, fuel, grass
 * percent, coins, time scale and shown text. Most tests enter with Play, which seeds the earlier
 * levels and closes the tutorial messages, so the first arrow key starts the run.
 * ListenersOfDestroyedObjects reads EventManager's private listener table by reflection to find
 * handlers whose Unity object is gone after a level is replayed or left. Each wait is long enough
 * for the mower to reach a wall or for a gauge to change before the check.
 */
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using GameControllers;
using UnityEngine;
using Xunit;

namespace Program.Tests
{
    /// <summary>Playing a level: the game scene, driving, cutting, fuel, pause and the tutorial.</summary>
    public class PlayTests : GameTest
    {
        private Vector3 Position { get { return Mower().position; } }

        [Fact]
        public void GameSceneBuildsTheLevelAndMowerAndTheFirstMoveStartsTheRun()
        {
            Play();
            Assert.NotNull(GameObject.Find("LevelNormal1(Clone)"));
            // Before any key the mower stays at the origin, the run has not started and no timer
            // shows, even a second later.
            Assert.Equal(Vector3.zero, Position);
            Assert.False(Game.Started);
            Assert.Null(Text("TimerText"));
            Wait(1f);
            Assert.Equal(Vector3.zero, Position);

            Key(KeyCode.RightArrow);
            Wait(1.1f);

            Assert.True(Game.Started);
            Assert.True(Game.PlayState);
            // The first key starts the run; after 1.1 seconds the timer reads 00:01.
            Assert.True(Position.x > 2f);
            Assert.Equal("00:01", Text("TimerText"));
        }

        [Fact]
        public void ArrowsTurnTheMowerOntoTheGridAndWallsStopIt()
        {
            Play();
            Key(KeyCode.RightArrow);
            Wait(2f);
            // Two seconds to the right end against a wall at x of about 5.1, compared to one
            // decimal place.
            Assert.Equal(5.1f, Position.x, 1);

            Key(KeyCode.UpArrow);
            Wait(0.3f);
            // Up turns the mower onto the grid line, so x rounds to 5; W then keeps it going up
            // until it stops at z of about 1.1.
            Assert.Equal(5f, Mathf.Round(Position.x));
            Assert.True(Position.z > 0.5f);
            Key(KeyCode.W);
            Wait(1f);
            Assert.Equal(1.1f, Position.z, 1);
        }

        [Fact]
        public void OnAPhoneEachJoystickTurnsTheMower()
        {
            Start(RuntimePlatform.Android);
            LevelManager.OpenLevel(1, LevelManager.NORMAL_TYPE, true);
            Wait(0.5f);
            Click("WindowMessageClose");
            Vector3 joystick = GameObject.Find("JoystickStick").transform.position;

            // Each joystick is driven by placing the mouse 50 units from its centre and clicking
            // it; the swipe is clicked first and then dragged through MouseDrag.
            Engine.SetMousePosition(joystick + new Vector3(50, 0, 0));
            Click("JoystickStick");
            Wait(0.5f);
            Assert.True(Position.x > 1f);
            Engine.SetMousePosition(joystick + new Vector3(0, 50, 0));
            Click("JoystickVector");
            Wait(0.5f);
            Assert.True(Position.z > 0.5f);
            Click("JoystickSwipe");
            Engine.SetMousePosition(joystick + new Vector3(0, -50, 0));
            GameObject.Find("JoystickSwipe").GetComponent<VirtualJoystikSwipe>().MouseDrag();
            Wait(0.5f);
            Assert.True(Position.z < 0.5f);

            // With the classic controller set, two clicks on the up-left pad move the mower more
            // than 1 to the left.
            GamepadController.SetController(GamepadController.TypeController.classic);
            float x = Position.x;
            Click("PadUpLeft");
            Wait(0.5f);
            Click("PadUpLeft");
            Wait(0.5f);
            Assert.True(Position.x < x - 1f);
            Engine.SetMousePosition(GameObject.Find("JoystickTaldalix").transform.position + new Vector3(50, 0, 0));
            Click("JoystickTaldalix");
            Wait(0.3f);
            // The last two joysticks are checked through the moving vector instead of the
            // position.
            Assert.True(GrassCutter.GetVectorMoving().x > 0.5f);
            Engine.SetMousePosition(GameObject.Find("JoystickWithButtons").transform.position + new Vector3(0, -50, 0));
            Click("JoystickWithButtons");
            Wait(0.3f);
            Assert.True(GrassCutter.GetVectorMoving().z < -0.5f);
        }

        [Fact]
        public void CuttingAllTheGrassClearsTheLevel()
        {
            Play();
            bool cleared = false;
            EventManager.AddEventListener("levelClear", () => cleared = true);

            Key(KeyCode.RightArrow);
            Wait(2f);
            // One straight row cuts half the grass and does not clear the level; the turn and the
            // row back cut the rest, leaving 100 percent and no Grass object.
            Assert.Equal(50, Object.FindObjectOfType<GrassController>().percent);
            Assert.False(cleared);
            Key(KeyCode.UpArrow);
            Wait(0.5f);
            Key(KeyCode.LeftArrow);
            Wait(2f);

            Assert.True(cleared);
            Assert.Equal(100, Object.FindObjectOfType<GrassController>().percent);
            Assert.Empty(GameObject.FindGameObjectsWithTag("Grass"));
        }

        [Fact]
        public void CutGrassDropsCoinsThatAddToTheBalance()
        {
            Play();
            Example.Build.Set(Object.FindObjectOfType<GameElements.CoinsGenerator>(), "chance", 1f);

            Key(KeyCode.RightArrow);
            Wait(2f);
            int coins = GameObject.FindGameObjectsWithTag("Coin").Length;
            Assert.True(coins > 0);
            Key(KeyCode.LeftArrow);
            Wait(2f);

            Assert.True(Balance.GetNumCoins() > 0);
            // Driving back adds coins to the balance, while at most four more coins than before
            // may lie on the field.
            Assert.True(GameObject.FindGameObjectsWithTag("Coin").Length < coins + 5);
        }

        [Fact]
        public void FuelDrainsFromTheFirstMoveAndTheJerrycanFillsIt()
        {
            Play();
            Wait(2f);
            // Fuel stays at 1 until the first move, however long the wait.
            Assert.Equal(1f, GrassCutter.GetNumFuel());

            Key(KeyCode.RightArrow);
            Assert.Equal("[green]", Text("BatteryBar0Green"));
            Wait(22f);
            // 22 seconds of driving leave about a third of the fuel, and the first green bar gives
            // way to a yellow second bar.
            Assert.InRange(GrassCutter.GetNumFuel(), 0.28f, 0.35f);
            Assert.Null(Text("BatteryBar0Green"));
            Assert.Equal("[yellow]", Text("BatteryBar1Yellow"));
            Key(KeyCode.LeftArrow);
            Wait(2f);
            Key(KeyCode.UpArrow);
            Wait(1f);

            // The turn and the short drive that follow bring the fuel back near full and turn the
            // second bar green.
            Assert.InRange(GrassCutter.GetNumFuel(), 0.95f, 1f);
            Assert.Equal("[green]", Text("BatteryBar1Green"));
        }

        [Fact]
        public void FromLevelEightAJerrycanComesWhenTheGaugeTurnsYellow()
        {
            Play(8);
            GameObject jerrycan = Object.FindObjectOfType<EnergyController>().energy;
            Key(KeyCode.RightArrow);
            // On level 8 the jerrycan is still hidden after 30 seconds and shows by 33, at z 0;
            // driving left for 3 seconds takes it and refills the fuel.
            Wait(30f);
            Assert.False(jerrycan.activeSelf);
            Wait(3f);

            Assert.True(jerrycan.activeSelf);
            Assert.Equal(0f, jerrycan.transform.position.z);
            Key(KeyCode.LeftArrow);
            Wait(3f);
            Assert.False(jerrycan.activeSelf);
            Assert.InRange(GrassCutter.GetNumFuel(), 0.9f, 1f);
        }

        [Fact]
        public void HittingAStoneCostsFuel()
        {
            Play(Example.Build.StoneLevel);

            Key(KeyCode.RightArrow);
            Wait(1f);

            Assert.InRange(GrassCutter.GetNumFuel(), 0.85f, 0.92f);
        }

        [Fact]
        public void FuelLeftGivesTheStars()
        {
            Play();
            Key(KeyCode.RightArrow);
            // A 23-second drive before the level is finished is expected to save 2 stars for level
            // 1.
            Wait(23f);
            Key(KeyCode.UpArrow);
            Wait(0.5f);
            Key(KeyCode.LeftArrow);
            Wait(2f);

            Assert.Equal(2, Data.StartsData.GetNumStarsToLevel(LevelManager.NORMAL_TYPE, 1));
        }

        [Fact]
        public void EscapeDuringTheRunPausesAndContinueCountsDownFirst()
        {
            Play();
            Key(KeyCode.RightArrow);
            Wait(0.3f);
            Assert.Null(Text("StartGameText"));

            Key(KeyCode.Escape);
            float x = Position.x;
            Wait(1f);
            // Pause sets the time scale to 0, so the mower stays where it was.
            Assert.Equal(0f, Time.timeScale);
            Assert.Equal(x, Position.x);
            Assert.Equal(Phrase.GetPhrase(186), Text("PauseTitle"));
            Click("ButtonContinue");
            // Continue counts down from 3 with time still stopped, and the mower moves again only
            // once the count is over.
            Assert.Equal("3", Text("Counter"));
            Wait(2.1f);
            Assert.Equal("1", Text("Counter"));
            Assert.Equal(0f, Time.timeScale);
            Wait(1f);

            Assert.Equal(1f, Time.timeScale);
            Wait(0.3f);
            Assert.True(Position.x > x);
        }

        [Fact]
        public void PauseRestartsTheLevelForAnHpOrLeavesIt()
        {
            Play();
            Key(KeyCode.RightArrow);
            Click("ButtonPause");

            Click("ButtonRepeat");
            Wait(0.5f);
            // Play spent one HP and Repeat spends another, 5 to 3; the restarted level waits for a
            // first move with time running.
            Assert.Equal(3, HealthData.NumHP);
            Assert.False(Game.Started);
            Assert.Equal(1f, Time.timeScale);
            Key(KeyCode.Escape);
            Click("ButtonSelectLevelPause");
            Wait(0.5f);
            Scene(Scenes.SelectLevel);
        }

        /// <summary>The events still held by a listener whose object is gone, as "event: Type.Method".</summary>
        private static List<string> ListenersOfDestroyedObjects()
        {
            List<string> dead = new List<string>();
            IDictionary listeners = (IDictionary)typeof(EventManager).GetField("Listeners", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            foreach (DictionaryEntry e in listeners)
            {
                foreach (System.Delegate listener in (IEnumerable)e.Value)
                {
                    Object target = listener.Target as Object;
                    // A destroyed Unity object compares equal to null while the reference is still
                    // set; ReferenceEquals keeps listeners that have no target, such as static
                    // methods, out of the list.
                    if (!ReferenceEquals(target, null) && target == null) dead.Add(e.Key + ": " + listener.Method.DeclaringType.Name + "." + listener.Method.Name);
                }
            }
            return dead;
        }

        [Fact]
        public void ReplayingOrLeavingALevelLeavesNoListenerOnItsDestroyedObjects()
        {
            Play(8);
            int moves = 0;
            Key(KeyCode.RightArrow);
            Click("ButtonPause");
            Click("ButtonRepeat");
            Wait(0.5f);
            // The listener is added after the repeat, and the first key must raise start_move
            // exactly once.
            EventManager.AddEventListener("start_move", () => moves++);
            Key(KeyCode.UpArrow);

            Assert.Equal(1, moves);
            Assert.Empty(ListenersOfDestroyedObjects());
            Key(KeyCode.Escape);
            Click("ButtonSelectLevelPause");
            Wait(0.5f);
            Assert.Empty(ListenersOfDestroyedObjects());
        }

        [Fact]
        public void TutorialMessagesShowOnceOnTheLevelsTheyName()
        {
            Start();
            LevelManager.OpenLevel(1, LevelManager.NORMAL_TYPE, true);
            Wait(0.5f);
            // Level 1 shows two tutorial phrases joined by a newline; the first Escape closes the
            // message instead of pausing, and the second one pauses.
            Assert.Equal(Phrase.GetPhrase(202) + "\n" + Phrase.GetPhrase(203), Text("MessageText"));
            Key(KeyCode.Escape);
            Assert.Null(Text("PauseTitle"));
            Assert.False(Shows("WindowMessage"));
            Key(KeyCode.Escape);
            Assert.Equal(Phrase.GetPhrase(186), Text("PauseTitle"));
            Click("ButtonContinue");

            // Neither a replay of level 1 nor level 2 opened after it shows a message.
            LevelManager.ReplayLevel();
            Wait(0.5f);
            Assert.False(Shows("WindowMessage"));
            LevelData.SetTimeLevelComplete(1, 60, LevelManager.NORMAL_TYPE);
            LevelManager.OpenLevel(2, LevelManager.NORMAL_TYPE, true);
            Wait(0.5f);
            Assert.False(Shows("WindowMessage"));
        }
    }
}
