using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    /// <summary>
    /// Plays the engine's part: registers the scenes and prefabs, loads build index 0, then reads
    /// one command a line (show, click NAME, key KEYCODE, wait SECONDS, quit) from standard input.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            int scene = -1;
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "--scene" && !int.TryParse(args[i + 1], out scene))
                {
                    Console.Error.WriteLine("not a build index: " + args[i + 1]);
                    return 2;
                }
                if (args[i] == "--platform")
                {
                    RuntimePlatform platform;
                    if (!Enum.TryParse(args[i + 1], out platform))
                    {
                        Console.Error.WriteLine("unknown platform: " + args[i + 1]);
                        return 2;
                    }
                    Engine.Platform = platform;
                }
            }
            Start();
            while (Engine.CurrentScene != Scenes.StartScreen) Engine.RunFrames(1);
            if (scene >= 0)
            {
                // As a scene opened by hand in the editor.
                UnityEngine.SceneManagement.SceneManager.LoadScene(scene);
                Engine.RunFrames(1);
            }
            Run(Console.In, Console.Out);
            PlayerPrefs.Save();
            return 0;
        }

        /// <summary>Registers every scene and prefab and loads build index 0, as the player starts.</summary>
        public static void Start()
        {
            Build.RegisterAll();
            Engine.LoadScene(0);
            Engine.RunFrames(1);
        }

        public static void Run(TextReader input, TextWriter output)
        {
            string line;
            while (!Engine.QuitRequested && (line = input.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0) continue;
                if (line == "quit") break;
                Execute(line, output);
            }
        }

        public static void Execute(string line, TextWriter output)
        {
            int space = line.IndexOf(' ');
            string command = space < 0 ? line : line.Substring(0, space);
            string argument = space < 0 ? "" : line.Substring(space + 1).Trim();
            switch (command)
            {
                case "show":
                    foreach (string shown in Show()) output.WriteLine(shown);
                    break;
                case "click":
                    if (!Click(argument)) output.WriteLine("no active button named " + argument);
                    break;
                case "key":
                    KeyCode key;
                    if (!Enum.TryParse(argument, out key)) output.WriteLine("unknown key: " + argument);
                    else Key(key);
                    break;
                case "wait":
                    float seconds;
                    if (!float.TryParse(argument, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out seconds)) output.WriteLine("not a number of seconds: " + argument);
                    else Engine.RunFor(seconds);
                    break;
                default:
                    output.WriteLine("unknown command: " + command);
                    break;
            }
        }

        /// <summary>The scene's index, then each active window and text, on the screen or in the level, one a line.</summary>
        public static List<string> Show()
        {
            List<string> lines = new List<string> { "scene " + Engine.CurrentScene };
            foreach (GameObject go in Engine.LiveObjects())
            {
                if (!go.activeInHierarchy) continue;
                foreach (Component c in go.GetComponents<Component>())
                {
                    if (IsWindow(c.GetType())) lines.Add("window " + go.name);
                    Text text = c as Text;
                    if (text != null && text.enabled && text.text.Length > 0) lines.Add(ShownName(go) + ": " + text.text);
                    TextMesh mesh = c as TextMesh;
                    if (mesh != null && mesh.text.Length > 0) lines.Add(go.name + ": " + mesh.text);
                    Button button = c as Button;
                    if (button != null && button.enabled && button.interactable) lines.Add("button " + go.name);
                }
            }
            return lines;
        }

        /// <summary>A text inside a button is shown as "button/text", so the texts of like tiles stay apart.</summary>
        private static string ShownName(GameObject go)
        {
            for (Transform t = go.transform.parent; t != null; t = t.parent)
            {
                if (t.GetComponent<Button>() != null) return t.name + "/" + go.name;
            }
            return go.name;
        }

        private static bool IsWindow(Type type)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                if (t.Name == "IWindwow") return true;
            }
            return false;
        }

        /// <summary>Presses the active button on the object of that name, as a tap, and runs the frame.</summary>
        public static bool Click(string name)
        {
            foreach (GameObject go in Engine.LiveObjects())
            {
                if (go.name != name || !go.activeInHierarchy) continue;
                Button button = go.GetComponent<Button>();
                if (button == null || !button.isActiveAndEnabled) continue;
                button.Press();
                Engine.RunFrames(1);
                return true;
            }
            return false;
        }

        /// <summary>Holds the key down for one frame, then lets it go.</summary>
        public static void Key(KeyCode key)
        {
            Engine.PressKey(key);
            Engine.RunFrames(2);
        }
    }
}
