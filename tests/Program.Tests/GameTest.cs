using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Program.Tests
{
    /// <summary>
    /// Each test starts the program afresh, as the player does: empty PlayerPrefs, the example's
    /// scenes registered and build index 0 loaded.
    /// </summary>
    public abstract class GameTest : IDisposable
    {
        private readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt");

        protected GameTest()
        {
            PlayerPrefs.FilePath = prefs;
            Engine.Reset();
        }

        protected void Start()
        {
            Example.Program.Start();
        }

        protected List<string> Show()
        {
            return Example.Program.Show();
        }

        protected void Click(string name)
        {
            Assert.True(Example.Program.Click(name), "no active button named " + name);
        }

        protected void Wait(float seconds)
        {
            Engine.RunFor(seconds);
        }

        protected void NoScriptFailed()
        {
            Assert.Empty(Engine.Exceptions);
        }

        public void Dispose()
        {
            Engine.Reset();
            if (File.Exists(prefs)) File.Delete(prefs);
        }
    }
}
