/*
 * Boots through Example.Program.Start and advances one frame at a time, noting whether scene 5
 * showed a label ending in "%" before scene 1 arrives, within 20 frames. Scene 1 must then hold
 * the persistent objects and show the main menu.
 */
using UnityEngine;
using Xunit;

namespace Program.Tests
{
    public class StartTests : GameTest
    {
        [Fact]
        public void StartGoesThroughTheLoadingScreenToTheStartScreen()
        {
            Example.Program.Start();
            bool loadingShown = false;
            for (int frame = 0; frame < 20 && Engine.CurrentScene != 1; frame++)
            {
                Engine.RunFrames(1);
                loadingShown |= Engine.CurrentScene == 5 && Text("LoadingProgress") != null && Text("LoadingProgress").EndsWith("%");
            }

            Assert.True(loadingShown);
            Scene(1);
            Assert.NotNull(GameObject.Find("CanvasForever"));
            Assert.NotNull(GameObject.Find("ControlManager"));
            Assert.NotNull(GameObject.Find("GuiAudio"));
            Assert.True(Shows("MainMenu"));
        }
    }
}
