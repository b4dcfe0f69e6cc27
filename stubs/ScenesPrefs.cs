// Stand-in for the Unity engine's SceneManager (scenes registered by the host, loaded by name or
// build index, async loads held at 0.9 until activation), PlayerPrefs (saved to a file as they
// change; the file's path is a setting) and Application (reachability and system language as
// settings, OpenURL and Quit recorded, not acted on).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; }
        public int buildIndex { get; }
        internal Scene(string name, int buildIndex) { this.name = name; this.buildIndex = buildIndex; }
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() => Host.active;
        public static void LoadScene(string sceneName) => Host.RequestLoad(sceneName);
        public static void LoadScene(int sceneBuildIndex) => Host.RequestLoad(Host.SceneName(sceneBuildIndex));
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            if (!Host.scenes.ContainsKey(sceneName)) Host.SceneName(-1);
            var op = new AsyncOperation(sceneName);
            Host.loads.Add(op);
            return op;
        }
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) => LoadSceneAsync(Host.SceneName(sceneBuildIndex));
    }
}

namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        readonly string scene;
        internal AsyncOperation(string scene) { this.scene = scene; }
        public float progress { get; private set; }
        public bool isDone { get; private set; }
        public bool allowSceneActivation { get; set; } = true;

        /// <summary>One frame of loading: a third of the way to 0.9, then the switch once allowed.</summary>
        internal void Tick()
        {
            if (isDone) return;
            if (progress < 0.9f) { progress = Math.Min(0.9f, progress + 0.3f); if (progress > 0.89f) progress = 0.9f; return; }
            if (!allowSceneActivation) return;
            progress = 1; isDone = true;
            Host.loads.Remove(this);
            Host.RequestLoad(scene);
        }
    }

    public static class PlayerPrefs
    {
        static string path;
        static readonly Dictionary<string, string> values = new Dictionary<string, string>();

        /// <summary>The file the prefs live in; setting it loads that file (or starts empty).</summary>
        public static string FilePath
        {
            get => path;
            set
            {
                path = value;
                values.Clear();
                if (path != null && File.Exists(path))
                    foreach (var line in File.ReadAllLines(path))
                    {
                        int tab = line.IndexOf('\t');
                        if (tab > 0) values[line.Substring(0, tab)] = line.Substring(tab + 1);
                    }
            }
        }

        static void Save()
        {
            // Every Set rewrites the whole file at once here, unlike Unity, which writes prefs on
            // Save or on quit.
            if (path != null) File.WriteAllLines(path, values.Select(v => v.Key + "\t" + v.Value));
        }

        /// <summary>
        /// Values are stored as text, so a key set with SetString to "5" reads back as 5 here,
        /// unlike Unity, which keeps int and string prefs apart.
        /// </summary>
        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var v) && int.TryParse(v, out int i) ? i : defaultValue;
        public static void SetInt(string key, int value) { values[key] = value.ToString(); Save(); }
        public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out var v) ? v : defaultValue;
        /// <summary>
        /// Newlines become spaces because each pref takes one line of the file, unlike Unity, which
        /// keeps them.
        /// </summary>
        public static void SetString(string key, string value) { values[key] = value.Replace("\n", " "); Save(); }
        public static bool HasKey(string key) => values.ContainsKey(key);
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
    public enum SystemLanguage { Chinese, English, French, German, Portuguese, Russian, Thai, Spanish, Unknown }

    public static class Application
    {
        public static NetworkReachability internetReachability { get; set; }
        public static SystemLanguage systemLanguage { get; set; }
        public static readonly List<string> OpenedUrls = new List<string>();
        public static bool QuitCalled { get; private set; }
        public static void OpenURL(string url) { OpenedUrls.Add(url); Host.Write("OpenURL " + url); }
        public static void Quit() { QuitCalled = true; Host.Write("Application.Quit"); }
        internal static void Reset()
        {
            internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            systemLanguage = SystemLanguage.English;
            OpenedUrls.Clear(); QuitCalled = false;
        }
        static Application() => Reset();
    }
}
