// Stand-in for the Unity engine: time, input, log, animation, materials, camera, audio, screen,
// application, PlayerPrefs and the Android bridge, each recording what it is asked.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime, time, timeSinceLevelLoad, timeScale = 1;
    }

    public enum KeyCode { None, A, B, D, Escape }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

        public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }

        /// <summary>The host presses a key for the next frame.</summary>
        public static void PressKey(KeyCode key) { keys.Add(key); }
    }

    public static class Debug
    {
        static string last;

        /// <summary>Prints to stdout; a line equal to the one before is collapsed, as the console does.</summary>
        public static void Log(object message)
        {
            string line = "" + message;
            if (line != last) Console.WriteLine(line);
            last = line;
        }

        public static void LogException(Exception e) { Log(e.GetType().Name + ": " + e.Message); }
    }

    public class AnimationState
    {
        public float length, speed = 1, time;
        internal bool playing;
    }

    public class Animation : Behaviour
    {
        Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        public AnimationState this[string name] { get { return states.GetValueOrDefault(name); } }

        public string playing { get { return states.FirstOrDefault(s => s.Value.playing).Key; } }

        /// <summary>The host adds a clip of that length under that name.</summary>
        public void AddClip(string name, float length) { states[name] = new AnimationState { length = length }; }

        public bool Play(string name)
        {
            if (!states.ContainsKey(name)) return false;
            foreach (AnimationState s in states.Values) s.playing = false;
            states[name].playing = true;
            return true;
        }

        internal override void Tick(float dt)
        {
            foreach (AnimationState s in states.Values.Where(s => s.playing))
            {
                s.time += dt * s.speed;
                if (s.time > s.length || s.time < 0) { s.playing = false; s.time = 0; }
            }
        }

        internal override Component Copy()
        {
            Animation copy = (Animation)base.Copy();
            copy.states = states.ToDictionary(s => s.Key, s => new AnimationState { length = s.Value.length, speed = s.Value.speed });
            return copy;
        }
    }

    public class Texture : Object
    {
        public Texture(string name) { this.name = name; }
    }

    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public class Material : Object
    {
        public Texture mainTexture;
        public Color color = Color.white;
        public Vector2 mainTextureScale = new Vector2(1, 1);
        public readonly Dictionary<string, object> properties = new Dictionary<string, object>();
        public readonly HashSet<string> keywords = new HashSet<string>();

        public Material(string name) { this.name = name; }

        /// <summary>
        /// Values are only stored by name here. In Unity, setting the main colour property such as
        /// "_Color" also changes material.color, but this stub leaves the color field unchanged.
        /// </summary>
        public void SetColor(string property, Color value) { properties[property] = value; }
        public void SetFloat(string property, float value) { properties[property] = value; }
        public void EnableKeyword(string keyword) { keywords.Add(keyword); }
    }

    public class Camera : Behaviour
    {
        public bool orthographic;
        public float orthographicSize = 5;
    }

    public class AudioSource : Behaviour { }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1, SystemSetting = -2;
    }

    public static class Screen
    {
        public static int sleepTimeout = SleepTimeout.SystemSetting;
    }

    public static class Application
    {
        public static string openedURL;
        public static bool quitRequested;

        /// <summary>
        /// Unity opens the URL in the system browser; this stub only records it and logs it.
        /// </summary>
        public static void OpenURL(string url)
        {
            openedURL = url;
            Debug.Log("OpenURL " + url);
        }

        /// <summary>
        /// Unity closes the running player; this stub only sets quitRequested and logs, so the
        /// program keeps running.
        /// </summary>
        public static void Quit()
        {
            quitRequested = true;
            Debug.Log("Application.Quit");
        }
    }

    public static class SystemInfo
    {
        public static string deviceModel { get { return Environment.MachineName + " (" + RuntimeInformation.OSArchitecture + ")"; } }
        public static string operatingSystem { get { return RuntimeInformation.OSDescription; } }
    }

    public static class WWW
    {
        public static string EscapeURL(string s) { return System.Net.WebUtility.UrlEncode(s); }
    }

    /// <summary>Kept as key=value lines in a file, so a restart reads them back.</summary>
    public static class PlayerPrefs
    {
        public static string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BallGame3D", "PlayerPrefs.txt");
        internal static Dictionary<string, string> values;

        static Dictionary<string, string> Values
        {
            get
            {
                return values ??= File.Exists(path)
                    ? File.ReadAllLines(path).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1])
                    : new Dictionary<string, string>();
            }
        }

        public static int GetInt(string key, int defaultValue) { return Values.TryGetValue(key, out string v) ? int.Parse(v) : defaultValue; }

        public static void SetInt(string key, int value) { Values[key] = value.ToString(); }

        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllLines(path, Values.Select(p => p.Key + "=" + p.Value));
        }
    }

    /// <summary>Records the calls made on a Java object; startActivity prints the intent it is given.</summary>
    public class AndroidJavaObject
    {
        public static AndroidJavaObject startedIntent;
        public readonly string className;
        public readonly List<(string method, object[] args)> calls = new List<(string, object[])>();

        public AndroidJavaObject(string className) { this.className = className; }

        /// <summary>Java builder calls return the object itself.</summary>
        public T Call<T>(string method, params object[] args)
        {
            calls.Add((method, args));
            return this is T self ? self : default;
        }

        public void Call(string method, params object[] args)
        {
            calls.Add((method, args));
            if (method == "startActivity" && args[0] is AndroidJavaObject intent)
            {
                startedIntent = intent;
                Debug.Log("startActivity " + intent.className + ": " + string.Join("; ", intent.calls.Select(c => c.method + " " + string.Join(" = ", c.args))));
            }
        }
    }

    /// <summary>A static field of a string type reads as its own name; others as an object of that name.</summary>
    public class AndroidJavaClass : AndroidJavaObject
    {
        public readonly List<string> fieldsAsked = new List<string>();

        public AndroidJavaClass(string className) : base(className) { }

        public T GetStatic<T>(string fieldName)
        {
            fieldsAsked.Add(fieldName);
            object value = typeof(T) == typeof(string) ? fieldName : new AndroidJavaObject(className + "." + fieldName);
            return (T)value;
        }
    }
}
