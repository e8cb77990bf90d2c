// Stand-in for the Unity engine (UnityEngine): Time, Application, Screen, SystemInfo, Input and PlayerPrefs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static int frameCount { get; private set; }
        public static float timeScale { get; set; } = 1;

        internal static void Advance(float dt)
        {
            frameCount++;
            unscaledDeltaTime = dt;
            unscaledTime += dt;
            deltaTime = dt * timeScale;
            time += deltaTime;
        }

        internal static void Reset()
        {
            time = deltaTime = unscaledTime = unscaledDeltaTime = 0;
            frameCount = 0;
            timeScale = 1;
        }
    }

    public enum RuntimePlatform
    {
        OSXPlayer = 1,
        WindowsPlayer = 2,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;
        public static event Action quitting;

        public static bool isPlaying => true;
        /// <summary>
        /// This is fixed in this stub, unlike Unity, which takes the product name from the player
        /// settings.
        /// </summary>
        public static string productName => "Gopher";
        public static int targetFrameRate { get; set; } = -1;

        public static string persistentDataPath
        {
            get
            {
                // Here this is the local app-data folder plus the product name, created if
                // missing, unlike Unity, which builds its own per-platform path, on Windows also
                // under the company name.
                string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), productName);
                Directory.CreateDirectory(path);
                return path;
            }
        }

        public static RuntimePlatform platform => OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer
            : OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;

        // Set by Quit; the player stand-in stops when it sees it.
        public static bool isQuitRequested { get; private set; }

        public static void Quit()
        {
            isQuitRequested = true;
            quitting?.Invoke();
        }

        internal static void RaiseLog(string condition, string stackTrace, LogType type)
        {
            logMessageReceived?.Invoke(condition, stackTrace, type);
        }

        internal static void Reset()
        {
            isQuitRequested = false;
            logMessageReceived = null;
            quitting = null;
        }
    }

    // A fixed 1920x1080 screen.
    public static class Screen
    {
        public static int width => 1920;
        public static int height => 1080;
        public static Rect safeArea => new Rect(0, 0, width, height);
    }

    public static class SystemInfo
    {
        static string id;

        // Stable per machine: a hash of the machine id (or name) and the user.
        public static string deviceUniqueIdentifier
        {
            get
            {
                if (id == null)
                {
                    string machine = File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName;
                    byte[] hash = SHA1.HashData(Encoding.UTF8.GetBytes(machine + "/" + Environment.UserName));
                    id = Convert.ToHexString(hash).ToLowerInvariant();
                }
                return id;
            }
        }
    }

    // The mouse, driven by the event system's clicks: a press shows in the next frame, its release in the one after.
    public static class Input
    {
        static readonly Queue<(bool press, GameObject target)> pending = new Queue<(bool, GameObject)>();
        static bool held;
        static bool down;
        static bool up;

        public static Vector3 mousePosition { get; private set; }

        // The object a press went to, until its release has been seen.
        internal static GameObject pointerTarget;

        /// <summary>
        /// Only button 0 ever reads as pressed in this stub, unlike Unity, which reports the right
        /// and middle buttons too.
        /// </summary>
        public static bool GetMouseButton(int button) => button == 0 && held;
        public static bool GetMouseButtonDown(int button) => button == 0 && down;
        public static bool GetMouseButtonUp(int button) => button == 0 && up;

        internal static void Click(Vector3 position, GameObject target)
        {
            mousePosition = position;
            pointerTarget = target;
            pending.Enqueue((true, target));
            pending.Enqueue((false, target));
        }

        internal static void BeginFrame()
        {
            if (up)
            {
                pointerTarget = null;
            }
            down = up = false;
            if (pending.Count > 0)
            {
                (held, pointerTarget) = pending.Dequeue();    // a press queued behind another's release keeps its object
                down = held;
                up = !held;
            }
        }

        internal static void Reset()
        {
            pending.Clear();
            held = down = up = false;
            pointerTarget = null;
            mousePosition = Vector3.zero;
        }
    }

    // Kept in a JSON file: $UNITY_PLAYERPREFS, or PlayerPrefs.json under the user's local app-data folder.
    public static class PlayerPrefs
    {
        sealed class Store
        {
            public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, float> floats { get; set; } = new Dictionary<string, float>();
            public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
        }

        static Store store;

        static string FilePath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS");
                if (!string.IsNullOrEmpty(path))
                {
                    return path;
                }
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), Application.productName, "PlayerPrefs.json");
            }
        }

        static Store Values
        {
            get
            {
                if (store == null)
                {
                    string path = FilePath;
                    store = File.Exists(path) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(path)) ?? new Store() : new Store();
                }
                return store;
            }
        }

        public static bool HasKey(string key) => Values.ints.ContainsKey(key) || Values.floats.ContainsKey(key) || Values.strings.ContainsKey(key);

        public static int GetInt(string key, int defaultValue = 0) => Values.ints.TryGetValue(key, out int v) ? v : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0) => Values.floats.TryGetValue(key, out float v) ? v : defaultValue;
        public static string GetString(string key, string defaultValue = "") => Values.strings.TryGetValue(key, out string v) ? v : defaultValue;

        public static void SetInt(string key, int value)
        {
            Remove(key);
            Values.ints[key] = value;
            // Each set writes the whole file at once in this stub, as DeleteKey and DeleteAll do,
            // unlike Unity, which keeps changes in memory until Save is called or the application
            // quits.
            Save();
        }

        public static void SetFloat(string key, float value)
        {
            Remove(key);
            Values.floats[key] = value;
            Save();
        }

        public static void SetString(string key, string value)
        {
            Remove(key);
            Values.strings[key] = value;
            Save();
        }

        public static void DeleteKey(string key)
        {
            if (Remove(key))
            {
                Save();
            }
        }

        static bool Remove(string key) => Values.ints.Remove(key) | Values.floats.Remove(key) | Values.strings.Remove(key);

        public static void DeleteAll()
        {
            store = new Store();
            Save();
        }

        public static void Save()
        {
            string path = FilePath;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            File.WriteAllText(path, JsonSerializer.Serialize(Values, new JsonSerializerOptions { WriteIndented = true }));
        }

        // Forgets what was read, so that the file (or a new $UNITY_PLAYERPREFS) is read again.
        internal static void Reset()
        {
            store = null;
        }
    }
}
