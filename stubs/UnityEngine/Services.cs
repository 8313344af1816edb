// Stand-in for the Unity engine's services (PlayerPrefs, Input, Screen, Camera, Application, Debug),
// written from the game's calls. PlayerPrefs live in a file of the working folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>
    /// Imitates Unity's services with host-set input and console output. PlayerPrefs here reads and
    /// rewrites PlayerPrefs.json in the working folder on every call, whereas Unity keeps prefs in
    /// memory until Save or quit.
    /// </summary>
    public static class PlayerPrefs
    {
        const string File = "PlayerPrefs.json";

        static Dictionary<string, string> Read() =>
            System.IO.File.Exists(File) ? JsonSerializer.Deserialize<Dictionary<string, string>>(System.IO.File.ReadAllText(File)) : new Dictionary<string, string>();

        static void Write(string key, string value)
        {
            Dictionary<string, string> prefs = Read();
            prefs[key] = value;
            System.IO.File.WriteAllText(File, JsonSerializer.Serialize(prefs));
        }

        public static bool HasKey(string key) => Read().ContainsKey(key);
        public static int GetInt(string key) => Read().TryGetValue(key, out string v) && int.TryParse(v, out int i) ? i : 0;
        public static void SetInt(string key, int value) => Write(key, value.ToString());
        public static string GetString(string key) => Read().TryGetValue(key, out string v) ? v : "";
        public static void SetString(string key, string value) => Write(key, value);
    }

    public enum KeyCode { Escape }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    /// <summary>The host sets this state before each frame.</summary>
    public static class Input
    {
        public static Vector3 mousePosition;
        public static Touch[] touches = new Touch[0];
        public static bool mouseDown, mouseHeld, mouseUp;
        public static HashSet<KeyCode> keys = new HashSet<KeyCode>();

        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
        public static bool GetMouseButton(int button) => button == 0 && mouseHeld;
        public static bool GetMouseButtonUp(int button) => button == 0 && mouseUp;
        public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class Screen
    {
        static int timeout = SleepTimeout.SystemSetting;

        public static int width = 1080, height = 1920;

        public static int sleepTimeout
        {
            get => timeout;
            set
            {
                timeout = value;
                Console.WriteLine(value == SleepTimeout.NeverSleep ? "screen: never sleeps" : "screen: sleep timeout " + value);
            }
        }
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// Unlike Unity, which finds the camera tagged MainCamera in the scene, this is one fixed
        /// camera outside any scene.
        /// </summary>
        public static Camera main { get; } = new Camera();
        public float aspect => (float)Screen.width / Screen.height;
    }

    public static class Application
    {
        public static void OpenURL(string url) => Console.WriteLine("open URL: " + url);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}
