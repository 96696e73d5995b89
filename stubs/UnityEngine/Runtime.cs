// Stand-in for the Unity engine: time, yield instructions, the application, screen and display,
// logging and the inspector attributes.
using System;
using System.Collections;

namespace UnityEngine
{
    public static class Time
    {
        private static float scale = 1f;

        public static float timeScale
        {
            get { return scale; }
            set { scale = Math.Max(0f, value); }
        }

        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get { return Engine.FrameStep; } }
        public static float time { get { return (float)Engine.GameTime; } }
        public static float unscaledTime { get { return (float)Engine.RealTime; } }
        public static float realtimeSinceStartup { get { return (float)Engine.RealTime; } }
        public static int frameCount { get { return Engine.FrameCount; } }
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal bool done;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public virtual void Reset() { }
    }

    /// <summary>Counts unscaled time; Reset starts the wait again, so one instance can be yielded many times.</summary>
    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        private double waitUntil = -1;
        public float waitTime { get; set; }

        public WaitForSecondsRealtime(float time) { waitTime = time; }

        public override bool keepWaiting
        {
            get
            {
                if (waitUntil < 0) waitUntil = Engine.RealTime + waitTime;
                bool wait = Engine.RealTime < waitUntil - 1e-7;
                if (!wait) waitUntil = -1;
                return wait;
            }
        }

        public override void Reset() { waitUntil = -1; }
    }

    public sealed class WaitUntil : CustomYieldInstruction
    {
        private readonly Func<bool> predicate;
        public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
        public override bool keepWaiting { get { return !predicate(); } }
    }

    public class AsyncOperation : YieldInstruction
    {
        internal bool done;
        public bool isDone { get { return done; } }
        public float progress { get; internal set; }
        public bool allowSceneActivation { get; set; } = true;
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
        LinuxEditor = 16,
        WebGLPlayer = 17
    }

    public enum SystemLanguage
    {
        Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch,
        English, Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Hugarian, Icelandic,
        Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese,
        Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish,
        Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown
    }

    public static class Application
    {
        public static RuntimePlatform platform { get { return Engine.Platform; } }
        /// <summary>
        /// Always English in this stub, while Unity reports the operating system's language.
        /// </summary>
        public static SystemLanguage systemLanguage { get { return SystemLanguage.English; } }

        public static bool isMobilePlatform
        {
            get { return platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer; }
        }

        public static void Quit() { Engine.QuitRequested = true; }

        /// <summary>
        /// The address is only written to the error stream; Unity opens it in the system's browser
        /// or handler.
        /// </summary>
        public static void OpenURL(string url) { Console.Error.WriteLine("OpenURL: " + url); }
    }

    public static class Screen
    {
        private static readonly Resolution[] all =
        {
            new Resolution { width = 1024, height = 768, refreshRate = 60 },
            new Resolution { width = 1280, height = 720, refreshRate = 60 },
            new Resolution { width = 1366, height = 768, refreshRate = 60 },
            new Resolution { width = 1600, height = 900, refreshRate = 60 },
            new Resolution { width = 1920, height = 1080, refreshRate = 60 }
        };

        private static Resolution current = all[all.Length - 1];

        internal static void Reset()
        {
            current = all[all.Length - 1];
            fullScreen = true;
        }

        public static int width { get { return current.width; } }
        public static int height { get { return current.height; } }
        /// <summary>
        /// The values here are fixed: 96 for dpi and 1920 by 1080 for the display, while Unity
        /// reports the real device's density and the monitor's native resolution.
        /// </summary>
        public static float dpi { get { return 96f; } }
        public static bool fullScreen { get; set; } = true;
        public static Resolution currentResolution { get { return current; } }
        public static Resolution[] resolutions { get { return (Resolution[])all.Clone(); } }

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            current = new Resolution { width = width, height = height, refreshRate = 60 };
            fullScreen = fullscreen;
        }
    }

    public enum ShadowQuality { Disable, HardOnly, All }

    public static class QualitySettings
    {
        public static ShadowQuality shadows { get; set; } = ShadowQuality.All;
    }

    public class Display
    {
        private static readonly Display[] all = { new Display() };

        public static Display[] displays { get { return all; } }
        public static Display main { get { return all[0]; } }
        public int systemWidth { get { return 1920; } }
        public int systemHeight { get { return 1080; } }
        /// <summary>
        /// Does nothing here; in Unity it switches on an extra display for rendering.
        /// </summary>
        public void Activate() { }
    }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
    }

    public static class Debug
    {
        public static void Log(object message) { Console.Error.WriteLine(message); }
        public static void Log(object message, Object context) { Log(message); }
        public static void LogWarning(object message) { Console.Error.WriteLine("Warning: " + message); }
        public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
        public static void LogException(Exception exception) { Engine.Report(exception); }
        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawRay(Vector3 start, Vector3 dir) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }

    public abstract class PropertyAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : PropertyAttribute
    {
        public readonly string header;
        public HeaderAttribute(string header) { this.header = header; }
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class SpaceAttribute : PropertyAttribute
    {
        public readonly float height;
        public SpaceAttribute() { height = 8f; }
        public SpaceAttribute(float height) { this.height = height; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class RangeAttribute : PropertyAttribute
    {
        public readonly float min;
        public readonly float max;
        public RangeAttribute(float min, float max) { this.min = min; this.max = max; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class TooltipAttribute : PropertyAttribute
    {
        public readonly string tooltip;
        public TooltipAttribute(string tooltip) { this.tooltip = tooltip; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        /// <summary>
        /// The type is discarded, so nothing adds the required component; in Unity, adding a script
        /// with this attribute also adds the named component.
        /// </summary>
        public RequireComponent(Type type) { }
    }
}
