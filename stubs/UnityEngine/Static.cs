// Stands in for the Unity engine: its static services, the prefs store kept in a file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private static Dictionary<string, string> values = new Dictionary<string, string>();
        private static string file;

        /// <summary>
        /// The host names the file that keeps the prefs between runs; with none they stay in memory.
        /// </summary>
        public static void Open(string path)
        {
            file = path;
            values = path != null && File.Exists(path)
                ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path))
                : new Dictionary<string, string>();
        }

        public static string GetString(string key)
        {
            return values.TryGetValue(key, out string value) ? value : string.Empty;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
            Save();
        }

        public static void DeleteKey(string key)
        {
            values.Remove(key);
            Save();
        }

        private static void Save()
        {
            if (file != null)
            {
                File.WriteAllText(file, JsonSerializer.Serialize(values));
            }
        }
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1920;

        public static int height { get; private set; } = 1080;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
    }

    public static class Input
    {
        internal static bool held;

        public static Vector3 mousePosition { get; internal set; }

        public static bool GetMouseButton(int button)
        {
            return button == 0 && held;
        }
    }

    public static class Mathf
    {
        public static float Abs(float f)
        {
            return Math.Abs(f);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    /// <summary>
    /// Immediate mode, as the engine's: each call draws for this frame only, and a control answers
    /// what the user did to it in this frame.
    /// </summary>
    public static class GUI
    {
        internal static string typed;
        internal static string clicked;
        internal static readonly List<string> drawn = new List<string>();

        public static void Box(Rect position, string text)
        {
            drawn.Add("Box: " + text);
        }

        public static void Label(Rect position, string text)
        {
            drawn.Add("Label: " + text);
        }

        public static string TextField(Rect position, string text, int maxLength)
        {
            if (typed != null)
            {
                text = typed.Length > maxLength ? typed.Substring(0, maxLength) : typed;
            }

            drawn.Add("TextField: " + text);
            return text;
        }

        public static bool Button(Rect position, string text)
        {
            drawn.Add("Button: " + text);
            return text == clicked;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// The scene built for that index replaces the loaded one once the current tap or frame is
        /// over.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.pendingScene = sceneBuildIndex;
        }
    }
}
