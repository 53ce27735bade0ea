// Part of the engine stand-in (UnityEngine): Application and SystemInfo, with folders and state the host sets.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        static string baseDir = Path.Combine(Path.GetTempPath(), "unity-standin");
        public static string dataPath { get; set; } = Path.Combine(baseDir, "Data");
        public static string persistentDataPath { get; set; } = Path.Combine(baseDir, "Persistent");
        public static string streamingAssetsPath { get; set; } = Path.Combine(baseDir, "StreamingAssets");
        public static NetworkReachability internetReachability { get; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static bool isQuitting { get; internal set; }

        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public static event LogCallback logMessageReceived;
        internal static void Report(string text, string stack, LogType type) { LogCallback cb = logMessageReceived; if (cb != null) cb(text, stack, type); }

        public static void Quit() { isQuitting = true; }

        // Loading a level: at the end of the frame every object is destroyed, then the
        // host's levelBuilder makes the level's objects (the engine player's part) and OnLevelWasLoaded is sent.
        public static Action<int> levelBuilder;
        internal static int levelToLoad = -1;
        public static void LoadLevel(int index) { levelToLoad = index; }
    }

    public enum NetworkReachability { NotReachable = 0, ReachableViaLocalAreaNetwork = 2 }

    public static class SystemInfo
    {
        static string id;
        // A stable id for this machine, as a device's id is stable; the host may set another.
        public static string deviceUniqueIdentifier
        {
            get
            {
                if (id != null) return id;
                byte[] h = System.Security.Cryptography.MD5.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes(Environment.MachineName + "/" + Environment.UserName));
                return id = BitConverter.ToString(h).Replace("-", "").ToLowerInvariant();
            }
            set { id = value; }
        }
    }
}
