/*
 * Stand-in for the Unity engine (not Unity itself): time, input, screen, immediate-mode GUI, the
 * log, saved preferences (kept in memory), inspector attributes and the yield instructions.
 * The host sets this frame's touches and keys with Input.SetTouches and Input.PressKey; they last
 * one frame. GUI.drawn holds the texts drawn in the last OnGUI pass.
 */
namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        public static int frameCount { get; internal set; }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public enum KeyCode { None = 0, Space = 32 }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        private static Touch[] frameTouches = new Touch[0];
        private static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        public static Touch[] touches => frameTouches;
        public static int touchCount => frameTouches.Length;
        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);

        public static void SetTouches(params Touch[] touches) => frameTouches = touches;
        public static void PressKey(KeyCode key) => keysDown.Add(key);

        internal static void EndFrame()
        {
            frameTouches = new Touch[0];
            keysDown.Clear();
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed defaults with a public setter, so a test can choose the size; in Unity these
        /// report the real screen and cannot be set.
        /// </summary>
        public static int width { get; set; } = 1080;
        public static int height { get; set; } = 1920;
    }

    public static class GUI
    {
        public static readonly List<string> drawn = new List<string>();
        public static Color contentColor = Color.white;

        public static string TextArea(Rect position, string text)
        {
            drawn.Add(text);
            return text;
        }

        public static void Label(Rect position, string text) => drawn.Add(text);
    }

    public enum LogType { Error, Assert, Warning, Log, Exception }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public static event LogCallback logMessageReceived;

        internal static void Log(object message, LogType type)
        {
            string text = message?.ToString() ?? "Null";
            System.Console.WriteLine(text);
            // The stack trace is always passed empty, where Unity's callback receives the trace
            // text.
            logMessageReceived?.Invoke(text, string.Empty, type);
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Application.Log(message, LogType.Log);
        /// <summary>
        /// The context object is ignored; Unity uses it to highlight that object in the editor when
        /// the message is selected.
        /// </summary>
        public static void LogError(object message, Object context) => Application.Log(message, LogType.Error);
    }

    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out var v) ? v : defaultValue;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
    }

    [System.AttributeUsage(System.AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : System.Attribute { public HeaderAttribute(string header) { } }

    [System.AttributeUsage(System.AttributeTargets.Field, AllowMultiple = true)]
    public class SpaceAttribute : System.Attribute { public SpaceAttribute(float height) { } }

    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class SerializeField : System.Attribute { }

    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class HideInInspector : System.Attribute { }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction { }

    /// <summary>A scene load: done from the frame after it was asked for.</summary>
    public class AsyncOperation : YieldInstruction
    {
        internal int doneFrame;
        public bool isDone => Time.frameCount >= doneFrame;
    }
}
