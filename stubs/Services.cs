// Stand-in for the Unity engine's static services (Time, PlayerPrefs, Application, Screen, Debug,
// Input, GUI): the members the game's scripts call. Input is the state the host sets; logs, opened
// URLs and scene loads are printed; prefs are kept in memory.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) => ints.TryGetValue(key, out var v) ? v : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
    }

    public static class Application
    {
        public static int targetFrameRate { get; set; }

        public static void LoadLevel(string name)
        {
            Console.WriteLine("[load] " + name);
            Host.sceneToLoad = name;
        }

        public static void Quit()
        {
            Console.WriteLine("[quit]");
            Host.QuitRequested = true;
        }

        public static void OpenURL(string url) => Console.WriteLine("[url] " + url);
    }

    public static class Screen
    {
        /// <summary>
        /// Screen size is fixed at 1920 by 1080 here, while Unity reports the size of the real
        /// display or window.
        /// </summary>
        public static int width => 1920;
        public static int height => 1080;
        public static int sleepTimeout { get; set; }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine("[log] " + message);
    }

    public enum KeyCode { LeftArrow, RightArrow }

    public static class Input
    {
        internal static readonly HashSet<string> held = new HashSet<string>();
        internal static readonly HashSet<string> down = new HashSet<string>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static bool GetKey(KeyCode key) => held.Contains(key.ToString());
        public static bool GetButton(string buttonName) => held.Contains(buttonName);
        public static bool GetButtonDown(string buttonName) => down.Contains(buttonName);
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var v) ? v : 0;
    }

    public enum TextAnchor { UpperLeft }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public TextAnchor alignment;
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
    }

    public static class GUI
    {
        /// <summary>
        /// Only the text is recorded, into Host.GuiLabels; position and style are ignored, while
        /// Unity draws the label with them.
        /// </summary>
        public static void Label(Rect position, string text, GUIStyle style) => Host.GuiLabels.Add(text);
    }
}
