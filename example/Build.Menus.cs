/*
 * Builds the boot scene's long-lived objects, the start screen, the loading screen and the exit
 * scene by creating game objects and attaching components whose fields are filled by name through
 * Add and Set. Boot makes the GUI camera and a canvas holding every pop-up window. It passes each
 * window to Menu and hands the windows and the achievement hint to CanvasForever as
 * instanceObjects, then adds the control, audio, music and preloader objects. StartScreen builds
 * the main menu items, wires each to its button component and gives MenuGUI one item per row.
 * Settings builds a PC or a mobile settings window, with screen options only on PC.
 */
using System.Collections.Generic;
using System.Reflection;
using Controls;
using MyGUI.Controllers;
using UnityEngine;
using UnityEngine.UI;
using Utils.GUI;

namespace Example
{
    public static partial class Build
    {
        /// <summary>Build index 0: the objects that live through every scene, then on to the start screen.</summary>
        private static void Boot()
        {
            // A Camera component is added to the GuiCamera object after the GuiCamera component
            // itself.
            Add<GuiCamera>(Obj("GuiCamera")).gameObject.AddComponent<Camera>();
            Canvas forever = Canvas("CanvasForever", 100);
            Transform root = forever.transform;
            // Collects what CanvasForever receives: the preloader label first, then each window in
            // the order of the array below, then the hint.
            List<GameObject> objects = new List<GameObject> { Label("Preloader", root).gameObject };

            WindowMessage message = Window<WindowMessage>("WindowMessage", root);
            Set(message, "label", Label("MessageText", message.transform));
            WindowNewRank newRank = Window<WindowNewRank>("WindowNewRank", root, 20);
            Set(newRank, "labelRank", Label("NewRankName", newRank.transform));
            WindowNewSkill newSkill = Window<WindowNewSkill>("WindowNewSkill", root, 9);
            // Each skill gets one item per level from first to last inclusive, named like
            // item_hp_2 with the text HP 2. The skill name is parsed into
            // Data.SkillsData.TypeSkill, so every name in SkillLevels must match a member of that
            // enum exactly, or Enum.Parse throws.
            foreach (var (skill, first, last) in SkillLevels)
            {
                for (int level = first; level <= last; level++)
                {
                    GameObject item = Label("item_" + skill + "_" + level, newSkill.transform, skill.ToUpperInvariant() + " " + level).gameObject;
                    // The level is stored as a byte here, while SkillTiers passes it as an int.
                    Add<ItemNewSkill>(item, "typeSkill", System.Enum.Parse(typeof(Data.SkillsData.TypeSkill), skill), "level", (byte)level);
                }
            }
            WindowTryFree tryFree = Window<WindowTryFree>("WindowTryFree", root, 189);
            WindowReview review = Window<WindowReview>("WindowReview", root, 10);
            Button("ButtonRate", review.transform, review, "rate");
            WindowRepairHP repair = Window<WindowRepairHP>("WindowRepairHP", root, 160);
            Button("ButtonRepair", repair.transform, repair, "repair");
            WindowStore store = Window<WindowStore>("WindowStore", root, 236);
            // One buy button per pack id, each calling the store's buy with that id as its
            // argument.
            foreach (string pack in new[] { "smallgears.grasscutter", "mediumgears.grasscutter", "biggears.grasscutter" })
            {
                Button("Buy_" + pack, store.transform, store, "buy", pack);
            }
            // One booster button per value of TypePowerup, so a new enum value gets its own button
            // here; each click goes to the Buy method of the ItemAdditionalPowerup on that button.
            foreach (Powerups.PowerupsData.TypePowerup type in System.Enum.GetValues(typeof(Powerups.PowerupsData.TypePowerup)))
            {
                Button buy = Button("BuyBooster" + type, store.transform);
                buy.onClick.AddPersistentListener(Add<ItemAdditionalPowerup>(buy.gameObject, "typePowerup", type, "labelCount", Label("BuyBooster" + type + "Count", buy.transform),
                    "labelPrice", Label("BuyBooster" + type + "Price", buy.transform)), "Buy");
            }
            WindowSkills skills = Window<WindowSkills>("WindowSkills", root, 15);
            SkillTiers(skills.transform);
            WindowCurrentRank ranks = Window<WindowCurrentRank>("WindowCurrentRank", root, 20);
            // Sixteen rank rows with indexStatus 0 to 15, each with a '<' label as its
            // current-state object.
            for (int i = 0; i < 16; i++)
            {
                GameObject row = Obj("Rank" + i, ranks.transform);
                Add<ItemInfoRank>(row, "labelNumStar", Label("RankStars" + i, row.transform), "labelRank", Label("RankName" + i, row.transform),
                    "stateCurrentObj", new[] { Label("RankCurrent" + i, row.transform, "<").gameObject }, "indexStatus", i);
            }
            WindowAchievements achievements = Window<WindowAchievements>("WindowAchievements", root);
            Set(achievements, "labelList", Label("AchievementsList", achievements.transform));
            WindowSelectController controller = Window<WindowSelectController>("WindowSelectController", root, 192);
            Set(controller, "labelCurrent", Label("ControllerCurrent", controller.transform));
            Button("ButtonClassic", controller.transform, controller, "selectClassic");
            Button("ButtonRecomended", controller.transform, controller, "selectRecomended");
            WindowShopCharacter shop = Window<WindowShopCharacter>("WindowShopCharacter", root, 41);
            CharacterShop(shop);
            WundowUnblock unblock = Window<WundowUnblock>("WundowUnblock", root, 180);
            Set(unblock, "labelName", Label("UnblockName", unblock.transform));
            WindowBuyGun buyGun = Window<WindowBuyGun>("WindowBuyGun", root);
            WindowCraft craft = Window<WindowCraft>("WindowCraft", root);

            GameObject hint = Obj("HintAchievements", root);
            hint.AddComponent<Animator>();
            // The Animator is added first because the animation event is registered on it.
            Engine.AddAnimationEvent(hint.GetComponent<Animator>(), "show", 3f, "hide");
            Add<HintAchievements>(hint, "nameText", Label("HintAchievementName", hint.transform), "descriptionText", Label("HintAchievementDescription", hint.transform),
                "icon", Obj("HintAchievementIcon", hint.transform).AddComponent<Image>());

            // Every window built above passes through Menu and into the objects list, fifteen in
            // all; a window left out of this array would get neither.
            foreach (IWindwow window in new IWindwow[] { message, newRank, newSkill, tryFree, review, repair, store, skills, ranks, achievements, controller, shop, unblock, buyGun, craft })
            {
                Menu(window);
                objects.Add(window.gameObject);
            }
            objects.Add(hint);
            // CanvasForever goes on the forever canvas and receives the seventeen collected
            // objects: the preloader, fifteen windows and the hint.
            Set(Add<CanvasForever>(forever.gameObject), "instanceObjects", objects.ToArray());

            Add<ControlManager>(Obj("ControlManager"));
            GameObject audio = Obj("GuiAudio");
            // GuiAudio gets an AudioSource on its own object and four GUI clips loaded by path
            // through Asset.
            Add<GuiAudio>(audio, "audioSource", audio.AddComponent<AudioSource>(), "audioButton", Asset<AudioClip>("Audio/GUI/Button"),
                "audioLocked", Asset<AudioClip>("Audio/GUI/Locked"), "audioCash", Asset<AudioClip>("Audio/GUI/Cash"), "audioNoMoney", Asset<AudioClip>("Audio/GUI/NoMoney"));
            GameObject music = Obj("MusicMenu");
            music.AddComponent<MusicTrackReminder>();
            // The two clip names pair by index with the two display names; typeStart is awake, and
            // loop and singletone are both true.
            Add<MusicController>(music, "idMusicController", "MusicMenu", "typeStart", MusicController.TypeStartMusic.awake,
                "audioClips", new[] { "Menu1", "Menu2" }, "artistsAndName", new[] { "Menu 1", "Menu 2" }, "loop", true, "singletone", true);
            Add<PreloaderGame>(Obj("PreloaderGame"));
        }

        /// <summary>Build index 5: the loading screen with its percentage.</summary>
        private static void Loading()
        {
            Canvas canvas = Canvas("CanvasLoading");
            // PreloaderGUI is attached to the loading canvas itself, with the progress label as
            // its child.
            Add<PreloaderGUI>(canvas.gameObject, "labelProgress", Label("LoadingProgress", canvas.transform));
        }

        /// <summary>The exit scene: the program ends there.</summary>
        private static void Exit()
        {
            Add<QuitApplication>(Obj("Exit"));
        }

        /// <summary>The levels of each skill that play reaches, numbered as its data counts them: the boosters' from 0.</summary>
        private static readonly (string, int, int)[] SkillLevels = { ("energy", 1, 4), ("hp", 1, 3), ("bonusReward", 1, 4), ("powerups", 0, 2) };

        /// <summary>
        /// Builds one skills window entry per level in SkillLevels. energy 1 to 4 gives
        /// Skill_energy_1 to Skill_energy_4, and powerups 0 to 2 gives three entries, so the four
        /// skills give 4 + 3 + 4 + 3 = 14 entries. Each entry has a locked and an open label held
        /// by Button2States, and ItemSkill receives that state with the parsed skill type.
        /// </summary>
        private static void SkillTiers(Transform parent)
        {
            foreach (var (skill, first, last) in SkillLevels)
            {
                for (int level = first; level <= last; level++)
                {
                    GameObject item = Obj("Skill_" + skill + "_" + level, parent);
                    Button2States state = Add<Button2States>(item, "blockState", Label("Skill_" + skill + "_" + level + "_Locked", item.transform, skill + " " + level + ": locked").gameObject,
                        "unblockState", Label("Skill_" + skill + "_" + level + "_Open", item.transform, skill + " " + level + ": open").gameObject,
                        "blockStateAdditionalElements", new GameObject[0], "unblockAdditionalElements", new GameObject[0]);
                    Add<ItemSkill>(item, "typeSkill", System.Enum.Parse(typeof(Data.SkillsData.TypeSkill), skill), "level", level, "state", state);
                }
            }
        }

        private static void CharacterShop(WindowShopCharacter shop)
        {
            // Catalogue reads a non-public static field of Data.CharactersData by name through
            // reflection. GetField returns null for an unknown name, and the GetValue call on it
            // then throws NullReferenceException.
            object Catalogue(string field) => typeof(Data.CharactersData).GetField(field, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // Only ids that are keys of the DATA_CH dictionary get a tile, kept in Characters'
            // order. The same filtered array goes to the shop, so tiles[i] belongs to
            // characters[i].
            string[] characters = System.Array.FindAll(Characters(), ((System.Collections.IDictionary)Catalogue("DATA_CH")).Contains);
            List<ItemCharacterPreview> tiles = new List<ItemCharacterPreview>();
            foreach (string id in characters)
            {
                Button tile = Button("Character_" + id, shop.transform);
                Transform points = Obj("Points", tile.transform).transform;
                // The mower and animal points share a Points child; the SELECTED label is the
                // tile's border.
                tiles.Add(Add<ItemCharacterPreview>(tile.gameObject, "emptyMower", Obj("EmptyMower", tile.transform, false), "emptyAnimal", Obj("EmptyAnimal", tile.transform, false),
                    "border", Label("Selected_" + id, tile.transform, "SELECTED").gameObject, "preloadAnim", Obj("Preload", tile.transform, false),
                    "mowerPoint", Obj("MowerPoint", points).transform, "animalPoint", Obj("AnimalPoint", points).transform));
            }
            Set(shop, "tiles", tiles.ToArray());
            Set(shop, "characters", characters);
            Set(shop, "labelCharacter", Label("CharacterInfo", shop.transform));
            // One pack button per category name in NAME_OF_CATEGORIES, calling buyPack with that
            // name. The cast requires that field to be a Dictionary<string, int>, or it throws
            // InvalidCastException.
            foreach (string pack in ((Dictionary<string, int>)Catalogue("NAME_OF_CATEGORIES")).Keys)
            {
                Button("Pack_" + pack, shop.transform, shop, "buyPack", pack);
            }
        }

        /// <summary>Build index 1: the start screen with the main menu and the settings.</summary>
        private static void StartScreen()
        {
            Canvas canvas = Canvas("CanvasStartScreen");
            Transform root = canvas.transform;
            GameObject menuObject = Obj("MainMenu", root);
            // The MainMenu object is given a RectTransform before the MainMenu component is added.
            menuObject.AddComponent<RectTransform>();
            MainMenu menu = menuObject.AddComponent<MainMenu>();

            // As in the level screens' status bar, the coins label sits beside Coins, not inside
            // it.
            Add<BillingInfo>(Obj("Coins", menuObject.transform), "label", Label("CoinsCount", menuObject.transform));
            GameObject hp = Obj("HitPoints", menuObject.transform);
            // Unlike the level screens' status bar, this one also fills labelMaxHP.
            Add<ItemHitPoints>(hp, "labelHitPoints", Label("HPCount", hp.transform), "labelRepairTime", Label("HPRepairTime", hp.transform),
                "buttonRepair", Button("ButtonRepairHP", hp.transform).gameObject, "labelMaxHP", Label("HPMax", hp.transform));
            // The repair button is found again by its name under HitPoints, so that name must
            // match the one used just above.
            hp.transform.Find("ButtonRepairHP").GetComponent<Button>().onClick.AddPersistentListener(hp.GetComponent<ItemHitPoints>(), "RepairHP");
            GameObject rank = Obj("UserLevel", menuObject.transform);
            Add<ItemUserLevel>(rank, "label", Label("StarsTotal", rank.transform), "labelRang", Label("RankName", rank.transform),
                "starsToNextLevel", Label("StarsToNextRank", rank.transform), "iconRank", Obj("RankIcon", rank.transform).AddComponent<Image>());
            Button("ButtonRanks", rank.transform, rank.GetComponent<ItemUserLevel>(), "openWindowRanks");
            Add<MyLawnMowerPreview>(Obj("MowerPreviewPoint"));

            // The order of this list is relied on. The indices below attach each button component,
            // item 0 becomes MenuGUI's start item, and Rows makes one row per item in this order.
            // Only Settings and Achievements get their click wired to the menu here.
            List<ItemGUI> items = new List<ItemGUI>
            {
                MenuItem("ButtonPlay", menuObject.transform),
                MenuItem("ButtonChristmasLevels", menuObject.transform),
                MenuItem("ButtonCharacters", menuObject.transform),
                MenuItem("ButtonStore", menuObject.transform),
                MenuItem("ButtonSkills", menuObject.transform),
                MenuItem("ButtonSettings", menuObject.transform, menu, "openWindowSettings"),
                MenuItem("ButtonAchievements", menuObject.transform, menu, "opnWindowAchievements"),
                MenuItem("ButtonQuit", menuObject.transform),
            };
            items[0].gameObject.AddComponent<ButtonSelectLevel>();
            items[1].gameObject.AddComponent<ButtonChristmasLevels>();
            items[2].gameObject.AddComponent<ButtonCaharacters>();
            items[3].gameObject.AddComponent<ButtonStore>();
            items[4].gameObject.AddComponent<ButtonSkills>();
            // Quit gets both the ButtonQuit component and a persistent click listener on its quit
            // method.
            ButtonQuit quit = items[7].gameObject.AddComponent<ButtonQuit>();
            items[7].GetComponent<Button>().onClick.AddPersistentListener(quit, "quit");
            Add<MenuGUI>(menuObject, "startItem", items[0], "itemsGUI", Rows(items));

            Button("ButtonRestorePurchases", menuObject.transform).gameObject.AddComponent<ButtonRestorePurchases>();
            Add<ButtonAd>(Button("ButtonAd", menuObject.transform).gameObject, "typeReward", ButtonAd.TypeReward.Gear);
            Button("ButtonBuyGun", menuObject.transform).gameObject.AddComponent<ButtonBuyGun>();
            Button("ButtonAchievementsOld", menuObject.transform).gameObject.AddComponent<Achievements>();
            Button("ButtonSelectController", menuObject.transform).gameObject.AddComponent<ButtonSelectController>();
            GameObject subMenuItems = Obj("SubMenuItems", menuObject.transform);
            Label("SubMenuInfo", subMenuItems.transform, "MORE");
            Button subMenu = Button("ButtonSubMenu", menuObject.transform);
            // The sub menu gets no menus to disable and the single SubMenuItems object as its
            // menu, with open and closed icons; clicks go to its Open method.
            ButtonSubMenu sub = Add<ButtonSubMenu>(subMenu.gameObject, "disableMenus", new ButtonSubMenu[0], "objectsMenu", new[] { subMenuItems },
                "iconActiveState", Obj("SubMenuOpen", subMenu.transform), "iconUnActiveState", Obj("SubMenuClosed", subMenu.transform));
            subMenu.onClick.AddPersistentListener(sub, "Open");

            // Both settings windows are built and stored on the menu, PC first, then mobile.
            Set(menu, "windowSettingsPC", Settings("WindowSettingPC", root, menu, true));
            Set(menu, "windowSettingsMobile", Settings("WindowSettingMobile", root, menu, false));
        }

        /// <summary>
        /// Wraps each item in its own ListItemsGUI holding a one-item list, so n items give n rows
        /// of one in input order, and an empty input gives an empty list.
        /// </summary>
        private static List<ListItemsGUI> Rows(IEnumerable<ItemGUI> items)
        {
            List<ListItemsGUI> rows = new List<ListItemsGUI>();
            foreach (ItemGUI item in items) rows.Add(new ListItemsGUI { items = new List<ItemGUI> { item } });
            return rows;
        }

        /// <summary>
        /// Items are added in a fixed order: six languages, two volumes, two shadow items and, on
        /// PC only, resolution, monitor and window mode. The PC window therefore has 13 items and
        /// the mobile one 10, and items[0], English, is the start item in both.
        /// </summary>
        private static WindowSetting Settings(string name, Transform root, MainMenu menu, bool pc)
        {
            GameObject go = Obj(name, root, false);
            go.AddComponent<RectTransform>();
            WindowSetting window = Add<WindowSetting>(go, "menu", menu);
            Transform t = go.transform;
            Button("ButtonBack", t, window, "back");
            Phrase("LanguageTitle", t, 0);
            Add<Utils.GUI.LocalisationForText>(Label("ControlsTitle", t).gameObject, "idPhrase", 192);
            List<ItemGUI> items = new List<ItemGUI>();
            foreach (SystemLanguage language in new[] { SystemLanguage.English, SystemLanguage.Russian, SystemLanguage.German, SystemLanguage.French, SystemLanguage.Spanish, SystemLanguage.Italian })
            {
                ItemGUI item = MenuItem("Language" + language, t);
                Add<ButtonSelectLanguage>(item.gameObject, "language", language, "iconLanguage", Label("Current", item.transform, "*").gameObject,
                    "iconLanguageUnselect", Obj("Unselected" + language, item.transform));
                items.Add(item);
            }

            List<VolumeControllerGUI> volumes = new List<VolumeControllerGUI>();
            foreach (VolumeManager.TypeVolume type in new[] { VolumeManager.TypeVolume.SOUND, VolumeManager.TypeVolume.MUSIC })
            {
                ItemGUI item = MenuItem("Volume" + type, t);
                GameObject bar = Obj("VolumeBar" + type, item.transform);
                List<SegmentProgressbar> segments = new List<SegmentProgressbar>();
                // Ten segments per volume bar, named by their progress value: VolumeSOUNDSegment10
                // up to VolumeSOUNDSegment100, with progress 10 to 100 in steps of 10. Each
                // segment's click calls its own clickSegment.
                for (int i = 1; i <= 10; i++)
                {
                    Button segment = Button("Volume" + type + "Segment" + i * 10, bar.transform);
                    SegmentProgressbar s = Add<SegmentProgressbar>(segment.gameObject, "activeState", Label("On", segment.transform, "|").gameObject,
                        "unactiveState", Obj("Off", segment.transform), "progress", i * 10);
                    segment.onClick.AddPersistentListener(s, "clickSegment");
                    segments.Add(s);
                }
                ProgressbarSegment progress = Add<ProgressbarSegment>(bar, "segments", segments.ToArray());
                // An AudioSource is added through Widget before the VolumeControllerGUI is.
                Widget(item).AddComponent<AudioSource>();
                volumes.Add(Add<VolumeControllerGUI>(Widget(item), "typeVolume", type, "progressbar", progress,
                    "icoFullVolume", Obj("VolumeFull" + type, item.transform), "icoMiddleVolume", Obj("VolumeMiddle" + type, item.transform), "icoNoVolume", Label("Mute", item.transform, "MUTE").gameObject));
                items.Add(item);
            }
            Add<VolumeControllerInitilizerGUI>(Obj("Volumes", t), "controllers", volumes.ToArray());

            GameObject shadows = Obj("Shadows", t);
            ShadowControllerGUI shadow = shadows.AddComponent<ShadowControllerGUI>();
            // Each shadow item calls the opposite action: the on item calls disable and the off
            // item calls enable.
            shadow.shadowEnabledIco = MenuItem("ShadowsOn", shadows.transform, shadow, "disable");
            Phrase("Label", shadow.shadowEnabledIco.transform, 1);
            shadow.shadowDisabledIco = MenuItem("ShadowsOff", shadows.transform, shadow, "enable");
            Phrase("Label", shadow.shadowDisabledIco.transform, 2);
            items.Add(shadow.shadowEnabledIco);
            items.Add(shadow.shadowDisabledIco);

            if (pc)
            {
                ItemGUI resolution = MenuItem("Resolution", t);
                ScreenResolutionsController resolutions = Add<ScreenResolutionsController>(Widget(resolution), "labelResolution", Label("Label", resolution.transform));
                Button("ResolutionNext", Widget(resolution).transform, resolutions, "NextResolutions");
                Button("ResolutionLast", Widget(resolution).transform, resolutions, "LastResolutions");
                ItemGUI monitor = MenuItem("Monitor", t);
                // The monitor selector starts with no images and a label reading 1.
                MonitorSelectorGUI monitors = Add<MonitorSelectorGUI>(Widget(monitor), "images", new Image[0], "textCurrentMonitor", Label("Label", monitor.transform, "1"));
                Button("MonitorNext", Widget(monitor).transform, monitors, "nextMonitor");
                ItemGUI mode = MenuItem("WindowMode", t);
                WindowModeController modeController = Add<WindowModeController>(Widget(mode), "label", Label("Label", mode.transform));
                // The window mode item's own button calls ChangeState on the controller.
                mode.GetComponent<Button>().onClick.AddPersistentListener(modeController, "ChangeState");
                items.Add(resolution);
                items.Add(monitor);
                items.Add(mode);
            }
            Add<MenuGUI>(go, "startItem", items[0], "itemsGUI", Rows(items));
            return window;
        }
    }
}
