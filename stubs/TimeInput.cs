// Stand-in for the Unity engine's Time and Input, and for the standard assets'
// CrossPlatformInputManager: a fixed frame step, and keys, axes and buttons that the host sets.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        static float levelStart;
        public static float timeScale { get; set; } = 1;
        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float time { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float timeSinceLevelLoad => time - levelStart;
        public static int frameCount { get; private set; }

        internal static void Advance(float step)
        {
            unscaledDeltaTime = step;
            deltaTime = step * timeScale;
            time += deltaTime;
            unscaledTime += step;
            frameCount++;
        }
        internal static void SceneLoaded() => levelStart = time;
        internal static void Reset() { timeScale = 1; deltaTime = unscaledDeltaTime = time = unscaledTime = levelStart = 0; frameCount = 0; }
    }

    public enum KeyCode { None, Space, A, D, W, S, UpArrow, DownArrow, LeftArrow, RightArrow, RightShift, LeftShift, Escape, Return }

    public static class Input
    {
        static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        static readonly HashSet<string> buttons = new HashSet<string>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static void SetKey(KeyCode key, bool down) { if (down) keys.Add(key); else keys.Remove(key); }
        public static void SetButton(string name, bool down) { if (down) buttons.Add(name); else buttons.Remove(name); }
        public static void SetAxis(string name, float value) => axes[name] = Mathf.Clamp(value, -1, 1);
        internal static void Reset() { keys.Clear(); buttons.Clear(); axes.Clear(); }

        public static bool GetKey(KeyCode key) => keys.Contains(key);
        /// <summary>
        /// A button or axis that was never set gives false or 0 in this stub, unlike Unity, which
        /// throws an ArgumentException for a name not set up in its Input Manager.
        /// </summary>
        public static bool GetButton(string name) => buttons.Contains(name);
        public static float GetAxis(string name) => axes.TryGetValue(name, out float v) ? v : 0;
    }
}

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        public static float GetAxis(string name) => UnityEngine.Input.GetAxis(name);
    }
}
