// Stand-in for the Unity engine: Time, Input, Application, Debug, PlayerPrefs and Resources.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        public static float time => (float)World.s_Time;
        public static float deltaTime => World.s_DeltaTime;
        /// <summary>
        /// Returns EngineHost.FrameTime and cannot be set; in Unity, fixedDeltaTime is a settable
        /// physics step.
        /// </summary>
        public static float fixedDeltaTime => EngineHost.FrameTime;
        public static int frameCount => World.s_FrameCount;

        public static float timeScale
        {
            get => World.s_TimeScale;
            set => World.s_TimeScale = Math.Max(0f, value);
        }
    }

    public static class Input
    {
        public static int touchCount { get; set; }
        public static Vector3 mousePosition { get; set; }
    }

    public enum RuntimePlatform
    {
        IPhonePlayer = 8, Android = 11, WP8Player = 20,
    }

    public static class Application
    {
        internal static string s_LoadedLevelName = "";

        /// <summary>
        /// Always Android here, whatever system runs it; Unity reports the platform actually
        /// running.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.Android;
        public static bool isEditor => false; // a player build
        public static string loadedLevelName => s_LoadedLevelName;

        /// <summary>At the end of the frame: every object but the DontDestroyOnLoad ones goes, and the host builds the level.</summary>
        public static void LoadLevel(string name) => World.s_PendingLoad = name;

        /// <summary>
        /// Only logs the URL; Unity hands it to the system, for example to open a web address in
        /// the browser.
        /// </summary>
        public static void OpenURL(string url) => Debug.Log("OpenURL: " + url);
    }

    public static class Debug
    {
        static string Text(object message) => message == null ? "Null" : message.ToString();

        public static void Log(object message) => Console.WriteLine(Text(message));
        /// <summary>
        /// context is ignored here and in the LogError overload; in Unity it links the console
        /// entry to that object.
        /// </summary>
        public static void Log(object message, Object context) => Console.WriteLine(Text(message));
        public static void LogWarning(object message) => Console.WriteLine("Warning: " + Text(message));
        public static void LogError(object message) => Console.WriteLine("Error: " + Text(message));
        public static void LogError(object message, Object context) => Console.WriteLine("Error: " + Text(message));
    }

    /// <summary>Kept in one JSON file (FilePath), read on first use and written on every change.</summary>
    public static class PlayerPrefs
    {
        sealed class Store
        {
            public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
        }

        static string s_Path;
        static Store s_Store;
        static readonly JsonSerializerOptions s_Json = new JsonSerializerOptions
        {
            WriteIndented = true,
            NumberHandling = System.Text.Json.Serialization.JsonNumberHandling.AllowNamedFloatingPointLiterals,
        };

        /// <summary>The file; default "game.prefs.json" in the current directory. Setting it reloads from the new file.</summary>
        public static string FilePath
        {
            get => s_Path ??= Path.Combine(Directory.GetCurrentDirectory(), "game.prefs.json");
            set
            {
                s_Path = value;
                s_Store = null;
            }
        }

        static Store Data
        {
            get
            {
                if (s_Store != null) return s_Store;
                s_Store = new Store();
                try
                {
                    if (File.Exists(FilePath))
                        s_Store = JsonSerializer.Deserialize<Store>(File.ReadAllText(FilePath), s_Json) ?? new Store();
                }
                catch (Exception e)
                {
                    Debug.LogWarning("PlayerPrefs: cannot read " + FilePath + ": " + e.Message);
                }
                s_Store.ints ??= new Dictionary<string, int>();
                s_Store.strings ??= new Dictionary<string, string>();
                return s_Store;
            }
        }

        static void Remove(string key)
        {
            Data.ints.Remove(key);
            Data.strings.Remove(key);
        }

        public static int GetInt(string key) => GetInt(key, 0);
        public static int GetInt(string key, int defaultValue) => Data.ints.TryGetValue(key, out int v) ? v : defaultValue;
        public static string GetString(string key) => GetString(key, "");
        public static string GetString(string key, string defaultValue) => Data.strings.TryGetValue(key, out string v) ? v : defaultValue;

        /// <summary>
        /// Each Set writes the whole file at once; Unity keeps changes in memory until Save is
        /// called or the application quits.
        /// </summary>
        public static void SetInt(string key, int value) { Remove(key); Data.ints[key] = value; Save(); }
        public static void SetString(string key, string value) { Remove(key); Data.strings[key] = value ?? ""; Save(); }

        public static void Save()
        {
            string dir = Path.GetDirectoryName(Path.GetFullPath(FilePath));
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Data, s_Json));
        }
    }

    /// <summary>Resources/&lt;path&gt; as a text file (.txt, .json, .bytes or none) gives a TextAsset; anything else a blank Texture.</summary>
    public static class Resources
    {
        static readonly Dictionary<string, Object> s_Loaded = new Dictionary<string, Object>();

        public static string Root { get; } = Path.Combine(AppContext.BaseDirectory, "Resources");

        public static Object Load(string path)
        {
            string full = Path.Combine(Root, path);
            if (s_Loaded.TryGetValue(full, out Object o) && !o.m_Destroyed) return o;
            string leaf = path.Replace('\\', '/');
            leaf = leaf.Substring(leaf.LastIndexOf('/') + 1);
            o = null;
            foreach (string ext in new[] { ".txt", ".json", ".bytes", "" })
                if (File.Exists(full + ext))
                {
                    o = new TextAsset(File.ReadAllText(full + ext)) { name = leaf };
                    break;
                }
            // A path with no text file gives a blank Texture here, so Load never returns null;
            // Unity returns null when nothing is at the path.
            o ??= new Texture { name = leaf };
            s_Loaded[full] = o;
            return o;
        }

        internal static void Clear() => s_Loaded.Clear();
    }
}
