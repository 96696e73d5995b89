/*
 * Builds the game scene: controllers as loose objects, and one canvas holding the HUD, the start
 * label with boosters and joysticks, the pause screen and the result screens. Each helper builds
 * one piece and returns the component the caller links into the next, so order matters where a
 * call needs an earlier result. The pause screen comes before the start label and the out-of-fuel
 * and failed screens, whose buttons call its repeat, goHome and level-select methods. Screens and
 * panels are made inactive. Example objects such as the flying label, the coin and the jerrycan
 * are made without a parent and handed to their managers.
 */
using System.Collections.Generic;
using GameControllers;
using GameElements;
using MyGUI.Controllers;
using MyGUI.Controllers.ScreenManagment;
using Powerups;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    public static partial class Build
    {
        /// <summary>The game scene: the HUD, the result screens and the controllers; Game adds the level and the mower.</summary>
        private static void GameScene()
        {
            // Game is added with no fields set.
            Game game = Add<Game>(Obj("Game"));
            Add<GameOverDispatcher>(Obj("GameOverDispatcher"));
            // The flying label is parentless and inactive; LabelFlyManager receives it as
            // exampleLabelFly.
            GameObject labelFly = Obj("LabelFly", null, false);
            labelFly.AddComponent<TextMesh>();
            Add<LabelFlyManager>(Obj("LabelFlyManager"), "exampleLabelFly", Add<LabelFly>(labelFly, "iconEnergy", Obj("LabelFlyEnergy", labelFly.transform)));
            // The minus-energy effect is likewise a parentless, inactive example for its
            // controller.
            Add<MinusEnergyEffectController>(Obj("MinusEnergyEffectController"), "exampleLabelFly", Obj("MinusEnergyEffect", null, false).AddComponent<MinusEnergyEffect>());
            Canvas canvas = Canvas("CanvasGame");
            Transform root = canvas.transform;

            // The HUD starts inactive. The same object is later given to PauseScreen as gameGUI
            // and to GameOverGUI in hidedObjectsGUI.
            GameObject hud = Obj("HUD", root, false);
            // Label sits on its own object and wraps the Text through textUI; the record label is
            // placed on the canvas root, not in the HUD.
            Label timer = Add<Label>(Obj("Timer", hud.transform), "textUI", Label("TimerText", hud.transform));
            Label record = Add<Label>(Obj("Record", root), "textUI", Label("RecordTime", root));
            // TimeController takes arrays of one timer and one record label; timeInfoGUI is an
            // empty array rather than null.
            TimeController time = Add<TimeController>(Obj("TimeController"), "labelsTimer", new[] { timer }, "labelsRecordTime", new[] { record }, "timeInfoGUI", new GameObject[0]);
            // The arrow is a text label showing "v".
            GrassController grass = Add<GrassController>(Obj("GrassController"), "arrow", Label("ArrowToLastGrass", root, "v").gameObject,
                "progressGrassCuttingGUI", Obj("Progress", hud.transform).AddComponent<ProgressGrassCuttingGUI>());
            // The arrow is hidden right after it is built, through GrassController's public arrow
            // field.
            grass.arrow.SetActive(false);
            // The fuel gauge is built inside the HUD.
            Add<FuelGUIController>(Obj("FuelGUIController"), "gui", FuelGauge(hud.transform));

            // Built first because the pause button, the start label and two result screens all
            // take this PauseScreen.
            PauseScreen pause = PauseScreenObject(root, hud);
            Button pauseButton = Button("ButtonPause", hud.transform);
            PauseGame pauseGame = Add<PauseGame>(Obj("PauseGame"), "pauseScreen", pause);
            // The pause button calls PauseGame's pause method by name.
            pauseButton.onClick.AddPersistentListener(pauseGame, "pause");

            // The start label sits on the canvas root and stays active, unlike the HUD.
            GameObject start = Obj("StartGameLabel", root);
            Phrase("StartGameText", start.transform, 184);
            // MoveController must exist before Joysticks, which hands it to every joystick; its
            // trail object has no parent.
            MoveController move = Add<MoveController>(Obj("MoveController"), "trailMoving", Obj("Trail").AddComponent<TrailRenderer>(),
                "game", game);
            GameObject keys = Obj("KeysHint", start.transform);
            // The key hint shows the key bound to the up command.
            Add<Controls.ControlInfoLabel>(keys, "label", Label("KeyHintUpLabel", keys.transform), "command", Controls.ControlManager.CommandType.up);
            // Booster tiles go under the start label; the buttons that use a booster during the
            // run go under the root.
            Boosters(start.transform, root);
            AbilityButtons(hud.transform);
            // The freeze-time controller is given the same TimeController built above.
            AbilityControllers(hud.transform, time);
            DynamicInfo(hud.transform);
            // StartGameLabel receives both joystick scheme roots that Joysticks returns, plus the
            // pause screen.
            Add<StartGameLabel>(start, "buttonsPC", keys, "joystickPC", Obj("PadHint", start.transform),
                "joysticks", Joysticks(root, move), "pauseScreen", pause);

            // The three result screens are built before GameOverGUI, which takes all of them.
            OutOfEnergyGUI outOfFuel = OutOfFuelScreen(root, pause);
            LevelClearGUI clear = LevelClearScreen(root);
            LevelFiledGUI failed = LevelFailedScreen(root, pause);
            // The great-score window uses phrase 181, the same id as the clear screen's new-record
            // label.
            WindowGreatScore great = Window<WindowGreatScore>("WindowGreatScore", root, 181);
            Set(great, "labelScore", Label("GreatScore", great.transform));
            // Hidden only after its score label is set.
            great.gameObject.SetActive(false);
            Add<GameOverGUI>(Obj("GameOverGUI"), "outOfFuel", outOfFuel, "levelClear", clear, "levelFail", failed, "windowGreatScore", great,
                "hidedObjectsGUI", new[] { hud }, "grassController", grass);

            GameObject music = Obj("MusicGame");
            // One clip named "Game1", played on a loop, with an empty artist list.
            Add<MusicController>(music, "idMusicController", "MusicGame", "typeStart", MusicController.TypeStartMusic.awake, "audioClips", new[] { "Game1" },
                "artistsAndName", new string[0], "loop", true);
            music.AddComponent<MusicDestroyDisabler>();
            Add<TutorialController>(Obj("TutorialController"));
            Add<HintAppears>(Obj("HintAppears", root), "label", Label("HintText", root));
            // CoinObject returns the GameObject, so GetComponent picks out the Coin added there.
            Add<CoinsGenerator>(Obj("CoinsGenerator"), "exampleCoin", CoinObject().GetComponent<Coin>());
            GameObject jerrycan = Obj("EnergyController");
            // EnergyObject(false) makes the example jerrycan inactive.
            Add<EnergyController>(jerrycan, "energy", EnergyObject(false), "soundCreateEnergy", Asset<AudioClip>("Audio/AroundWorld/CreateEnergy"));
            // Each Container call registers a prefab builder under a path and loads the container
            // from that path, one for each gun type; the GunThreeShots field gets
            // TypePowerup.GunThreeShort.
            Add<PowerupManager>(Obj("PowerupManager"), "powerupGunNormal", Container(Powerup.TypePowerup.GunNormal), "powerupGunThreeShots", Container(Powerup.TypePowerup.GunThreeShort),
                "powerupGunThreeDifVectors", Container(Powerup.TypePowerup.GunThreeDifVectors), "powerupGunPowerball", Container(Powerup.TypePowerup.GunPowerball),
                "powerupGunForcefield", Container(Powerup.TypePowerup.GunForceField));
        }

        /// <summary>
        /// The fuel gauge: three colour substrates and two batteries, of 3 and 4 bars, each bar
        /// holding a green, a yellow and a red label.
        /// </summary>
        private static FuelGUI FuelGauge(Transform parent)
        {
            GameObject go = Obj("Fuel", parent);
            GameObject gauge = Obj("FuelGauge", go.transform);
            // The local function captures gauge, so both batteries become its children.
            BatteryGUI Battery(string name, int bars)
            {
                GameObject battery = Obj(name, gauge.transform);
                List<BatteryBarGUI> list = new List<BatteryBarGUI>();
                // Bars are 0-based: Battery("Battery", 3) makes BatteryBar0 to BatteryBar2.
                for (int i = 0; i < bars; i++)
                {
                    GameObject bar = Obj(name + "Bar" + i, battery.transform);
                    list.Add(Add<BatteryBarGUI>(bar, "greenColor", Label(name + "Bar" + i + "Green", bar.transform, "[green]").gameObject,
                        "yellowColor", Label(name + "Bar" + i + "Yellow", bar.transform, "[yellow]").gameObject, "redColor", Label(name + "Bar" + i + "Red", bar.transform, "[red]").gameObject));
                }
                // BatteryGUI gets the bars in the order they were created.
                return Add<BatteryGUI>(battery, "bars", list.ToArray());
            }
            // FuelGUI goes on the gauge object, not on the outer Fuel object.
            return Add<FuelGUI>(gauge, "normalSubstrate", Obj("FuelNormal", gauge.transform), "yellowSubstrate", Obj("FuelYellow", gauge.transform),
                "redSubstrate", Obj("FuelRed", gauge.transform), "battery3Bars", Battery("Battery", 3), "battery4Bars", Battery("BigBattery", 4),
                "audioSource", gauge.AddComponent<AudioSource>());
        }

        private static PauseScreen PauseScreenObject(Transform root, GameObject hud)
        {
            // The pause screen is inactive and carries an Animator.
            GameObject go = Obj("PauseScreen", root, false);
            go.AddComponent<Animator>();
            Phrase("PauseTitle", go.transform, 186);
            // The countdown back to play is a sibling of the pause screen under the root, not its
            // child, and is inactive.
            GameObject counter = Obj("CounterToGamePlay", root, false);
            CounterToGamePlay counterGame = Add<CounterToGamePlay>(counter, "label", Label("Counter", counter.transform));
            // The HUD is the only object listed as gameGUI.
            PauseScreen pause = Add<PauseScreen>(go, "gameGUI", new[] { hud }, "counterGame", counterGame);
            // Each menu item calls a PauseScreen method by name.
            List<ItemGUI> items = new List<ItemGUI>
            {
                MenuItem("ButtonContinue", go.transform, pause, "continious"),
                MenuItem("ButtonRepeat", go.transform, pause, "repeat"),
                MenuItem("ButtonSelectLevelPause", go.transform, pause, "openScreenSelectLevel"),
                MenuItem("ButtonHomePause", go.transform, pause, "goHome"),
            };
            // The Continue item, items[0], is the start item; itemsGUI is what Rows builds from
            // the list.
            Add<MenuGUI>(go, "startItem", items[0], "itemsGUI", Rows(items));
            return pause;
        }

        private static OutOfEnergyGUI OutOfFuelScreen(Transform root, PauseScreen pause)
        {
            // The out-of-fuel screen: an inactive offer panel with the recharge question and its
            // two answers, and repeat and home items that start hidden.
            GameObject go = Obj("OutOfEnergyGUI", root, false);
            GameObject cont = Obj("ContinueOffer", go.transform, false);
            Phrase("RechargeQuestion", cont.transform, 178);
            // OutOfEnergyGUI is added before the items because the first two call its methods.
            OutOfEnergyGUI screen = go.AddComponent<OutOfEnergyGUI>();
            ItemGUI watch = MenuItem("ButtonContinueAd", cont.transform, screen, "buyContinousGame");
            ItemGUI refuse = MenuItem("ButtonRefuseContinue", cont.transform, screen, "CloseContAndMinusHP");
            ItemGUI repeat = MenuItem("ButtonRepeatOutOfFuel", go.transform, pause, "repeat");
            ItemGUI home = MenuItem("ButtonHomeOutOfFuel", go.transform, pause, "goHome");
            // Repeat and home are hidden here; the screen holds them in its buttons array.
            repeat.gameObject.SetActive(false);
            home.gameObject.SetActive(false);
            // The menu holds all four items and starts on the offer to continue.
            MenuGUI menu = Add<MenuGUI>(go, "startItem", watch, "itemsGUI", Rows(new[] { watch, refuse, repeat, home }));
            Set(screen, "label", Phrase("OutOfEnergyTitle", go.transform, 177).gameObject, "contGameLabels", cont, "substrateButtons", Obj("Substrate", go.transform),
                "buttons", new[] { repeat.gameObject, home.gameObject }, "labelLevelFiled", Obj("OutOfFuelLevel", go.transform),
                "infoDynamicalScore", DynamicalScore("OutOfFuelScore", go.transform), "menuGUI", menu);
            // The title is hidden after Set, through the screen's public label field.
            screen.label.SetActive(false);
            return screen;
        }

        private static LevelFiledGUI LevelFailedScreen(Transform root, PauseScreen pause)
        {
            GameObject go = Obj("LevelFiledGUI", root, false);
            LevelFiledGUI screen = go.AddComponent<LevelFiledGUI>();
            // All three items call PauseScreen methods, so this screen reuses the pause screen's
            // handlers.
            ItemGUI repeat = MenuItem("ButtonRepeatFailed", go.transform, pause, "repeat");
            ItemGUI select = MenuItem("ButtonSelectLevelFailed", go.transform, pause, "openScreenSelectLevel");
            ItemGUI home = MenuItem("ButtonHomeFailed", go.transform, pause, "goHome");
            MenuGUI menu = Add<MenuGUI>(go, "startItem", repeat, "itemsGUI", Rows(new[] { repeat, select, home }));
            // The HP panel starts inactive and holds the old and new HP labels.
            GameObject minus = Obj("MinusHP", go.transform, false);
            Set(screen, "label", Label("LevelFailedTitle", go.transform, "GAME OVER").gameObject, "substrateButtons", Obj("Substrate", go.transform),
                "labelsGameOver", new[] { repeat.gameObject, select.gameObject, home.gameObject }, "labelLevelFiled", Obj("FailedLevel", go.transform),
                "infoDynamicalScore", DynamicalScore("FailedScore", go.transform), "menuGUI", menu, "minusHP", minus,
                "labelOldHP", Label("OldHP", minus.transform), "labelHP", Label("HP", minus.transform));
            return screen;
        }

        private static LevelClearGUI LevelClearScreen(Transform root)
        {
            GameObject go = Obj("LevelClearGUI", root, false);
            Animator animator = go.AddComponent<Animator>();
            // An animation event calling completeAnimation at 0.5 is attached to the Animator
            // before LevelClearGUI is added.
            Engine.AddAnimationEvent(animator, null, 0.5f, "completeAnimation");
            LevelClearGUI screen = go.AddComponent<LevelClearGUI>();
            Phrase("LevelCompleteTitle", go.transform, 182);
            List<Star> stars = new List<Star>();
            // Stars are numbered 1 to 3; each has an on label "*", an off object and a before
            // label "+".
            for (int i = 1; i <= 3; i++)
            {
                GameObject star = Obj("Star" + i, go.transform);
                stars.Add(Add<Star>(star, "enabledGO", Label("Star" + i + "On", star.transform, "*").gameObject, "disabledGO", Obj("Star" + i + "Off", star.transform),
                    "unlockedGO", Label("Star" + i + "Before", star.transform, "+").gameObject, "audio", Asset<AudioClip>("Audio/GUI/Star")));
            }
            // Builds an inactive set with a next button and a home button; secret = true sets
            // goToNextLevel to false.
            ItemsShowedByTime Buttons(string name, bool secret)
            {
                GameObject set = Obj(name, go.transform, false);
                Button next = Button(name + "Next", set.transform);
                Add<ButtonGoToLevel>(next.gameObject, "goToNextLevel", !secret);
                Button home = Button(name + "Home", set.transform);
                Add<ButtonGoToLevel>(home.gameObject, "goToMainScreen", true);
                return Add<ItemsShowedByTime>(set, "buttons", new[] { next.gameObject, home.gameObject });
            }
            // The battery window sits on the root, outside the clear screen, and its close button
            // calls close on it.
            GameObject battery = Obj("WindowUnblockBattery", root, false);
            IWindwow batteryWindow = battery.AddComponent<IWindwow>();
            Phrase("NewBatteryTitle", battery.transform, 179);
            Button("WindowUnblockBatteryClose", battery.transform, batteryWindow, "close");
            GameObject coins = Obj("CoinsInfo", go.transform, false);
            GameObject first = Obj("FirstReward", go.transform, false);
            // The normal and secret button sets are built by the same local function, differing
            // only in the secret flag.
            Set(screen, "labelTime", Label("ClearTime", go.transform), "labelNewRecord", Phrase("NewRecord", go.transform, 181).gameObject,
                "labelLevel", Label("ClearLevel", go.transform), "stars", stars.ToArray(), "buttonsToNormalLevel", Buttons("ButtonsNormal", false),
                "buttonsToSecretLevel", Buttons("ButtonsSecret", true), "windowUnblockBattery", batteryWindow, "coinsInfo", coins,
                "labelNumCoins", Label("CoinsEarned", coins.transform), "firstReward", first, "labelFirstReward", Label("FirstRewardCoins", first.transform),
                "labelTotalCoins", Label("TotalCoins", go.transform));
            return screen;
        }

        /// <summary>
        /// The on-screen joysticks under the ControllerSelector of their scheme. A joystick's button
        /// runs its pointer handlers (down, drag, up) as a tap does; the direction buttons run theirs.
        /// </summary>
        private static GameObject[] Joysticks(Transform root, MoveController move)
        {
            // Each scheme root gets a ControllerSelector naming its scheme: classic here,
            // recomended below.
            GameObject classic = Obj("Joystickclassic", root);
            Add<ControllerSelector>(classic, "typeController", GamepadController.TypeController.classic);
            VirtualJoystickLeftRight leftRight = Add<VirtualJoystickLeftRight>(Obj("JoystickLeftRight", classic.transform), "moveController", move);
            // Each pad button calls the left-right joystick method of the same name: "PadUpRight"
            // calls UpRight.
            foreach (string direction in new[] { "UpRight", "UpLeft", "BottomRight", "BottomLeft", "Right", "Left" })
            {
                Button("Pad" + direction, leftRight.transform, leftRight, direction);
            }
            // The canvas is read from the root so every stick gets the same Canvas.
            Canvas canvas = root.GetComponent<Canvas>();
            Set(Stick<VirtualJoystikTaldalix>("JoystickTaldalix", classic.transform), "moveController", move, "canvas", canvas, "tutorial", Obj("TaldalixTutorial", classic.transform));
            VirtualJoystikWithButtons withButtons = Stick<VirtualJoystikWithButtons>("JoystickWithButtons", classic.transform);
            // The four state buttons come from Pad, which makes them without a parent.
            Set(withButtons, "moveController", move, "canvas", canvas, "animator", withButtons.gameObject.AddComponent<Animator>(),
                "leftButton", Pad("Left"), "rightButton", Pad("Right"), "upButton", Pad("Up"), "bottomButton", Pad("Bottom"));

            GameObject recomended = Obj("Joystickrecomended", root);
            Add<ControllerSelector>(recomended, "typeController", GamepadController.TypeController.recomended);
            Set(Stick<VirtualJoystik>("JoystickStick", recomended.transform), "moveController", move, "canvas", canvas);
            Set(Stick<VirtualJoystikVector>("JoystickVector", recomended.transform), "moveController", move, "canvas", canvas);
            Set(Stick<VirtualJoystikSwipe>("JoystickSwipe", recomended.transform), "moveController", move, "canvas", canvas, "animationSwipe", Obj("SwipeAnimation", recomended.transform));
            // Both scheme roots are returned for StartGameLabel's joysticks field.
            return new[] { classic, recomended };
        }

        private static ButtonOnlySelectState Pad(string name)
        {
            GameObject go = Obj("PadState" + name);
            // Normal and tap state are two Image children of a parentless object.
            return Add<ButtonOnlySelectState>(go, "normalState", Obj("Normal", go.transform).AddComponent<Image>(), "tapState", Obj("Tap", go.transform).AddComponent<Image>());
        }

        /// <summary>A joystick whose button runs its pointer handlers, with its knob as point where it has one.</summary>
        private static T Stick<T>(string name, Transform parent) where T : MonoBehaviour
        {
            Button button = Button(name, parent);
            T stick = button.gameObject.AddComponent<T>();
            RectTransform point = Obj(name + "Point", button.transform).AddComponent<RectTransform>();
            // The swipe stick gets no point, though the point object is still made.
            if (!(stick is VirtualJoystikSwipe)) Set(stick, "point", point);
            foreach (string handler in new[] { "MouseDown", "MouseDrag", "MouseUp" })
            {
                // A handler is added only where T has a public method of that name, since
                // GetMethod with just a name searches public members.
                if (typeof(T).GetMethod(handler) != null) button.onClick.AddPersistentListener(stick, handler);
            }
            return stick;
        }

        private static GameObject CoinObject()
        {
            // The example coin is parentless and inactive, tagged and with a trigger collider.
            GameObject coin = Obj("Coin", null, false);
            coin.tag = GameElementsList.COIN;
            coin.AddComponent<BoxCollider>().isTrigger = true;
            coin.AddComponent<Coin>();
            return coin;
        }

        /// <summary>A jerrycan: driving over it fills the tank.</summary>
        private static GameObject EnergyObject(bool active)
        {
            // Active or not as the caller asks; GameScene passes false for its example.
            GameObject energy = Obj("Jerrycan", null, active);
            energy.tag = GameElementsList.ENERGY;
            energy.AddComponent<BoxCollider>().isTrigger = true;
            energy.AddComponent<Energy>();
            return energy;
        }
    }
}
