using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Program.Tests
{
    /// <summary>
    /// Each test starts the program afresh, as the player does: empty PlayerPrefs, the game's static
    /// state as on launch, the example's scenes registered and build index 0 loaded.
    /// </summary>
    public abstract class GameTest : IDisposable
    {
        private readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt");

        protected GameTest()
        {
            PlayerPrefs.FilePath = prefs;
            Fresh();
        }

        /// <summary>A new process: the engine and the game's statics as on launch; saved prefs stay.</summary>
        private static readonly List<KeyValuePair<FieldInfo, object>> pristine = new List<KeyValuePair<FieldInfo, object>>();

        /// <summary>The game's statics as the runtime first initializes them, kept to restore on each fresh start.</summary>
        static GameTest()
        {
            foreach (Type t in typeof(Phrase).Assembly.GetTypes().Where(t => !t.IsGenericTypeDefinition))
            {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(t.TypeHandle);
                foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!f.IsLiteral) pristine.Add(new KeyValuePair<FieldInfo, object>(f, Copy(f.GetValue(null))));
                }
            }
        }

        private static object Copy(object value)
        {
            if (value is Array) return ((Array)value).Clone();
            if (value == null || !(value is System.Collections.IEnumerable) || value is string) return value;
            object copy = Activator.CreateInstance(value.GetType());
            Refill(copy, value);
            return copy;
        }

        /// <summary>Puts the snapshot's entries back into a collection.</summary>
        private static void Refill(object target, object snapshot)
        {
            if (target is Array)
            {
                Array.Copy((Array)snapshot, (Array)target, ((Array)snapshot).Length);
                return;
            }
            System.Collections.IDictionary dictionary = target as System.Collections.IDictionary;
            if (dictionary != null)
            {
                dictionary.Clear();
                foreach (System.Collections.DictionaryEntry e in (System.Collections.IDictionary)snapshot) dictionary.Add(e.Key, e.Value);
                return;
            }
            Type t = target.GetType();
            t.GetMethod("Clear").Invoke(target, null);
            MethodInfo add = t.GetMethod("Add") ?? t.GetMethod("Enqueue") ?? t.GetMethod("Push");
            foreach (object item in (System.Collections.IEnumerable)snapshot) add.Invoke(target, new[] { item });
        }

        /// <summary>A new process: the engine and the game's statics as on launch; saved prefs stay.</summary>
        private static void Fresh()
        {
            Engine.Reset();
            Engine.Platform = RuntimePlatform.WindowsPlayer;
            foreach (KeyValuePair<FieldInfo, object> field in pristine)
            {
                if (!field.Key.IsInitOnly) field.Key.SetValue(null, Copy(field.Value));
                else if (field.Value is System.Collections.IEnumerable && !(field.Value is string)) Refill(field.Key.GetValue(null), field.Value);
            }
        }

        /// <summary>Starts the program and runs until the start screen shows.</summary>
        protected void Start(RuntimePlatform platform = RuntimePlatform.WindowsPlayer)
        {
            Engine.Platform = platform;
            Example.Program.Start();
            Wait(0.5f);
        }

        /// <summary>Quits and starts again, keeping what was saved.</summary>
        protected void Restart()
        {
            PlayerPrefs.Save();
            Fresh();
            Start();
        }

        /// <summary>Opens a normal level from the start screen, as if those before it were cleared, with its tutorial messages closed.</summary>
        protected void Play(int level = 1)
        {
            if (Engine.CurrentScene != Scenes.StartScreen) Start();
            for (int i = 1; i < level; i++) LevelData.SetTimeLevelComplete(i, 60, LevelManager.NORMAL_TYPE);
            LevelManager.OpenLevel((byte)level, LevelManager.NORMAL_TYPE, true);
            Wait(0.5f);
            Scene(Scenes.Game);
            while (Shows("WindowMessage")) Click("WindowMessageClose");
        }

        /// <summary>The selected mower in the level.</summary>
        protected static Transform Mower()
        {
            return GameObject.Find(Data.CharactersData.GetNameCurrentCharacter()).transform;
        }

        protected List<string> Show()
        {
            return Example.Program.Show();
        }

        /// <summary>The text shown by the object of that name, or null when it shows none.</summary>
        protected string Text(string name)
        {
            string line = Show().FirstOrDefault(l => l.StartsWith(name + ": "));
            return line == null ? null : line.Substring(name.Length + 2);
        }

        protected bool Shows(string window)
        {
            return Show().Contains("window " + window);
        }

        protected void Click(string name)
        {
            Assert.True(Example.Program.Click(name), "no active button named " + name);
        }

        protected void Key(KeyCode key)
        {
            Example.Program.Key(key);
        }

        protected void Wait(float seconds)
        {
            Engine.RunFor(seconds);
        }

        protected void Scene(int index)
        {
            Assert.Equal(index, Engine.CurrentScene);
        }

        /// <summary>A script that throws fails the test, unless the test expects it.</summary>
        public void Dispose()
        {
            var thrown = new List<Exception>(Engine.Exceptions);
            Engine.Reset();
            if (File.Exists(prefs)) File.Delete(prefs);
            Assert.Empty(thrown);
        }
    }
}
