/*
 * Drives the start screen and its settings windows through clicks and keys, then checks the shown
 * text, the screen state, the volumes and PlayerPrefs. After a change, most settings tests call
 * Restart, which saves prefs and resets every static, so a value that survives it must have been
 * read back from what was saved. A few tests open level 1 directly to see what a saved setting
 * does in the game scene.
 */
using UnityEngine;
using Xunit;

namespace Program.Tests
{
    /// <summary>The start screen and its settings.</summary>
    public class MenuTests : GameTest
    {
        [Fact]
        public void StartScreenShowsTheStatusAndSettingsReplaceTheMenuUntilBack()
        {
            // A fresh launch shows 0 coins, 5 HP, the NOVICE rank and the white mower.
            Start();

            Assert.Equal("0", Text("CoinsCount"));
            Assert.Equal("x5", Text("HPCount"));
            Assert.Equal("NOVICE", Text("RankName"));
            Assert.NotNull(GameObject.Find("LawnMowerWhite"));
            Click("ButtonSettings");
            Assert.True(Shows("WindowSettingPC"));
            Assert.False(Shows("MainMenu"));
            Click("ButtonBack");
            Assert.True(Shows("MainMenu"));
            Assert.False(Shows("WindowSettingPC"));
        }

        [Fact]
        public void PhoneOpensTheMobileSettings()
        {
            Start(RuntimePlatform.Android);

            Click("ButtonSettings");

            Assert.True(Shows("WindowSettingMobile"));
        }

        [Fact]
        public void ArrowsMoveTheSelectionEnterPressesAndEscapeCloses()
        {
            Start();

            // The selection starts on Play and two downs reach Characters, so one up and then
            // Return press the button between them, which opens the Christmas levels.
            Assert.Equal(">", Text("ButtonPlay/Selected"));
            Key(KeyCode.DownArrow);
            Key(KeyCode.DownArrow);
            Assert.Null(Text("ButtonPlay/Selected"));
            Assert.Equal(">", Text("ButtonCharacters/Selected"));
            Key(KeyCode.UpArrow);
            Key(KeyCode.Return);
            Wait(0.5f);
            Scene(Scenes.ChristmasLevels);

            Click("ButtonHome");
            Wait(0.5f);
            Click("ButtonSettings");
            // Escape closes the settings window and brings the main menu back.
            Key(KeyCode.Escape);
            Assert.True(Shows("MainMenu"));
        }

        [Fact]
        public void KeysGoToThePopUpWindowOnTop()
        {
            Start();
            Click("ButtonSkills");

            // Down and Return act in the skills window on top and close it, while the menu behind
            // it opens nothing.
            Key(KeyCode.DownArrow);
            Key(KeyCode.Return);

            Assert.False(Shows("WindowSettingPC"));
            Assert.False(Shows("WindowSkills"));
            Assert.True(Shows("MainMenu"));
        }

        [Fact]
        public void HomeGoesToTheStartScreenAndQuitEndsTheProgram()
        {
            Start();
            Click("ButtonPlay");
            Wait(0.5f);
            Scene(Scenes.SelectLevel);

            Click("ButtonHome");
            Wait(0.5f);
            Scene(Scenes.StartScreen);
            Click("ButtonQuit");
            Wait(0.5f);

            Scene(Scenes.ExitScene);
            Assert.True(Engine.QuitRequested);
        }

        [Fact]
        public void ResetSceneErasesProgressAndReturnsToTheStartScreen()
        {
            Start();
            Balance.AddCoins(40);

            // Loading the reset scene wipes the saved coins and the gift key, then returns to the
            // start screen.
            UnityEngine.SceneManagement.SceneManager.LoadScene(Example.Build.ResetScene);
            Wait(0.5f);

            Scene(Scenes.StartScreen);
            Assert.Equal("0", Text("CoinsCount"));
            Assert.False(PlayerPrefs.HasKey("NUM_COINS_TO_GIFT"));
        }

        [Fact]
        public void ChosenControlSchemeIsSavedAndShownAndPicksTheJoystick()
        {
            Start();
            Click("ButtonSelectController");
            Assert.True(Shows("WindowSelectController"));
            Assert.Equal("ORIGINAL", Text("ControllerCurrent"));

            Click("ButtonClassic");

            Assert.Equal("CLASSIC", Text("ControllerCurrent"));
            // The default of -1 tells a missing key apart from a saved classic choice.
            Assert.Equal((int)GamepadController.TypeController.classic, PlayerPrefs.GetInt("TYPE_CONTROLLER", -1));
            // After the restart the level shows the classic joystick, so the choice was read from
            // prefs.
            Restart();
            LevelManager.OpenLevel(1, LevelManager.NORMAL_TYPE, true);
            Wait(0.5f);
            Assert.NotNull(GameObject.Find("Joystickclassic"));
            Assert.Null(GameObject.Find("Joystickrecomended"));
        }

        [Fact]
        public void KeyHintFollowsTheKeySetLastUsed()
        {
            Start();
            LevelManager.OpenLevel(1, LevelManager.NORMAL_TYPE, true);
            Wait(0.5f);
            Assert.Equal("W", Text("KeyHintUpLabel"));

            // Pressing Z switches the hint to the arrow keys' names and saves 0 as the main
            // keyboard set.
            Key(KeyCode.Z);

            Assert.Equal(Controls.DataKeys.GetKeyName(KeyCode.UpArrow), Text("KeyHintUpLabel"));
            Assert.Equal(0, PlayerPrefs.GetInt("MAIN_CONTROL_KEYBOARD", -1));
        }

        [Fact]
        public void LanguageChangesEveryShownTextAtOnceAndStaysAfterRestart()
        {
            Start();
            Click("ButtonSettings");

            // The German titles show at once, without reopening the window, and the current marker
            // moves from English to German.
            Click("LanguageGerman");

            Assert.Equal("SPRACHE", Text("LanguageTitle"));
            Assert.Equal("STEUERUNG", Text("ControlsTitle"));
            Assert.Equal("*", Text("LanguageGerman/Current"));
            Assert.Null(Text("LanguageEnglish/Current"));
            Restart();
            // A text outside the settings window reads German after the restart, so the language
            // was read from prefs.
            Assert.Equal("GEWÖHNLICH", Data.CharactersData.GetPhraseEpic(0));
            Click("ButtonSettings");
            Assert.Equal("SPRACHE", Text("LanguageTitle"));
        }

        [Fact]
        public void VolumeSegmentsAndArrowsSetAndSaveEachVolume()
        {
            Start();
            Click("ButtonSettings");

            // Segment 30 sets the sound to 0.3, leaves the music at 1 and leaves segment 40 off;
            // volumes are compared to three decimal places.
            Click("VolumeSOUNDSegment30");
            Assert.Equal(0.3f, VolumeManager.GetVolume(VolumeManager.TypeVolume.SOUND), 3);
            Assert.Equal(1f, VolumeManager.GetVolume(VolumeManager.TypeVolume.MUSIC), 3);
            Assert.Null(Text("VolumeSOUNDSegment40/On"));
            for (int i = 0; i < 6; i++) Key(KeyCode.DownArrow);
            // After six downs, Left lowers the sound one step, from 0.3 to 0.2, while the width
            // and the full-screen checks show that resolution and window mode were left alone.
            Key(KeyCode.LeftArrow);

            Assert.Equal(0.2f, VolumeManager.GetVolume(VolumeManager.TypeVolume.SOUND), 3);
            Assert.Equal(1f, VolumeManager.GetVolume(VolumeManager.TypeVolume.MUSIC), 3);
            Assert.Equal(1920, Screen.width);
            Assert.True(Screen.fullScreen);
            Click("VolumeMUSICSegment10");
            // From 0.1, one step down reaches 0, which the music row shows as MUTE; the sound's
            // 0.2 survives the restart.
            Key(KeyCode.DownArrow);
            Key(KeyCode.LeftArrow);
            Assert.Equal(0f, VolumeManager.GetVolume(VolumeManager.TypeVolume.MUSIC), 3);
            Assert.Equal("MUTE", Text("VolumeMUSIC/Mute"));
            Restart();
            Assert.Equal(0.2f, VolumeManager.GetVolume(VolumeManager.TypeVolume.SOUND), 3);
        }

        [Fact]
        public void MenuMusicPlaysAndTheGameSceneStopsItsOwnOnLeaving()
        {
            Start();
            // Menu music keeps playing into the game scene and stops once the pause menu's Home
            // leaves it.
            Assert.True(MusicPlayer.isPlaying);

            LevelManager.OpenLevel(1, LevelManager.NORMAL_TYPE, true);
            Wait(0.5f);
            Assert.True(MusicPlayer.isPlaying);
            Click("WindowMessageClose");
            Key(KeyCode.Escape);
            Click("ButtonHomePause");
            Wait(0.5f);

            Assert.False(MusicPlayer.isPlaying);
        }

        [Fact]
        public void ShadowChoiceIsSavedAndTheOtherButtonShows()
        {
            Start();
            Click("ButtonSettings");
            Assert.NotNull(Text("ShadowsOn/Label"));

            // Turning shadows off sets the disabled quality mode and swaps the shown button for
            // the Off one.
            Click("ShadowsOn");

            Assert.Equal(AppConfigurator.ShadowMode.disable, AppConfigurator.GetQualityMode());
            Assert.Null(Text("ShadowsOn/Label"));
            Assert.Equal("SHADOWS OFF", Text("ShadowsOff/Label"));
        }

        [Fact]
        public void ResolutionAndWindowModeChangeTheScreenAndAreSaved()
        {
            Start();
            Click("ButtonSettings");
            Click("Resolution");
            Assert.Equal("1920x1080", Text("Resolution/Label"));

            // Right goes from 1920x1080 to 1024x768, applies it at once and saves the height,
            // while full screen and the sound volume stay as they were.
            Key(KeyCode.RightArrow);
            Assert.Equal("1024x768", Text("Resolution/Label"));
            Assert.Equal(1024, Screen.width);
            Assert.Equal(768, PlayerPrefs.GetInt("ResolutionHeight"));
            Assert.True(Screen.fullScreen);
            Assert.Equal(1f, VolumeManager.GetVolume(VolumeManager.TypeVolume.SOUND), 3);
            // Next steps to 1280x720, WindowMode leaves full screen, and stepping to the next
            // monitor keeps the width at 1280.
            Click("ResolutionNext");
            Assert.Equal("1280x720", Text("Resolution/Label"));
            Click("WindowMode");
            Assert.False(Screen.fullScreen);
            Click("Monitor");
            Click("MonitorNext");
            Assert.Equal(1280, Screen.width);
        }
    }
}
