// Stand-in for the Unity engine (UnityEngine): values, input, GUI, saved prefs and the player's platform.
// The game runs as the Android player; the host sets the screen, the prefs file and the taps.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        /// <summary>
        /// Components must match exactly here, while Unity's Vector3 == treats vectors closer than
        /// a tiny distance as equal.
        /// </summary>
        public static bool operator ==(Vector3 a, Vector3 b) => a.x == b.x && a.y == b.y && a.z == b.z;
        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
        public override bool Equals(object o) => o is Vector3 v && this == v;
        public override int GetHashCode() => (x, y, z).GetHashCode();
        public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
    }

    public struct Quaternion
    {
        internal Vector3 euler;
        public static Quaternion identity => default;
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white => new Color(1, 1, 1);
        public static Color green => new Color(0, 1, 0);
        public static Color red => new Color(1, 0, 0);
        public static Color black => new Color(0, 0, 0);
    }

    public static class Mathf
    {
        public static float Round(float f) => (float)Math.Round(f);
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        public static void InitState(int seed) => generator = new System.Random(seed);

        // min..max-1, as the engine's integer Range.
        public static int Range(int min, int max) => max <= min ? min : generator.Next(min, max);
    }

    public static class Time
    {
        /// <summary>
        /// Every frame lasts exactly this long, and time moves only when the host steps a frame,
        /// unlike Unity's measured frame times.
        /// </summary>
        public static float deltaTime = 1 / 30f;
        public static float time;
    }

    public static class Screen
    {
        public static int width = 800, height = 480;
    }

    public enum RuntimePlatform { Android, IPhonePlayer }

    public static class Application
    {
        public static RuntimePlatform platform => RuntimePlatform.Android;
        public static bool isEditor => false;
        public static void OpenURL(string url) => Debug.Log("open " + url);
        public static void Quit() => Engine.quit = true;
    }

    public static class Debug
    {
        /// <summary>
        /// Messages are kept in Engine.log rather than written to a console, and Game.Report prints
        /// and clears them after each command.
        /// </summary>
        public static void Log(object message) => Engine.log.Add(message?.ToString());
    }

    public static class RenderSettings
    {
        public static float haloStrength;
    }

    public enum TouchPhase { Began }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    // A tap from the host is one touch in phase Began for one frame; the mouse and keys stay idle.
    public static class Input
    {
        public static int touchCount => Engine.tap == null ? 0 : 1;
        public static Vector3 mousePosition => default;

        /// <summary>
        /// The index is ignored here, and the host's top-left y is flipped to the bottom-left
        /// origin that Unity uses for touches.
        /// </summary>
        public static Touch GetTouch(int index) =>
            new Touch { position = new Vector2(Engine.tap.Value.x, Screen.height - Engine.tap.Value.y), phase = TouchPhase.Began };

        public static bool GetMouseButtonDown(int button) => false;
        public static bool GetKeyDown(string name) => false;
    }

    public class GUIStyle
    {
        public int fontSize;
    }

    public class GUISkin : Object
    {
        public GUIStyle button = new GUIStyle(), label = new GUIStyle(), box = new GUIStyle(),
            textField = new GUIStyle(), textArea = new GUIStyle();
    }

    // Records what is drawn each frame for the host; a button is pressed by a tap inside it.
    public static class GUI
    {
        static GUISkin current = new GUISkin();
        public static Color color = Color.white;
        public static GUISkin skin { get => current; set => current = value ?? new GUISkin(); }

        public static bool Button(Rect position, string text) => Draw("Button", position, text);
        public static bool Button(Rect position, Texture image) => Draw("Button", position, image?.name);
        public static void Box(Rect position, string text) => Draw("Box", position, text);
        public static void Label(Rect position, string text) => Draw("Label", position, text);

        public static string TextField(Rect position, string text)
        {
            text = Engine.typed ?? text;
            Draw("TextField", position, text);
            return text;
        }

        static bool Draw(string kind, Rect rect, string text)
        {
            Engine.gui.Add(new Engine.Drawn { kind = kind, rect = rect, text = text, color = color });
            // The first button that the tap falls in uses it up, as the engine's GUI events do.
            if (kind != "Button" || !Engine.Tapped(rect)) return false;
            Engine.tap = null;
            return true;
        }
    }

    // Strings and ints in one file, read when first used and written when changed.
    public static class PlayerPrefs
    {
        public static string path;
        static Dictionary<string, string> prefs;

        static Dictionary<string, string> Prefs => prefs ??= File.Exists(path)
            ? File.ReadAllLines(path).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1])
            : new Dictionary<string, string>();

        public static bool HasKey(string key) => Prefs.ContainsKey(key);
        public static string GetString(string key) => Prefs.TryGetValue(key, out var v) ? v : "";
        /// <summary>
        /// Each change rewrites the whole file at once, while Unity writes PlayerPrefs to disk on
        /// Save or when the application quits.
        /// </summary>
        public static void SetString(string key, string value) { Prefs[key] = value; Save(); }
        public static void SetInt(string key, int value) => SetString(key, value.ToString());
        public static void DeleteKey(string key) { Prefs.Remove(key); Save(); }
        public static void DeleteAll() { Prefs.Clear(); Save(); }
        static void Save() => File.WriteAllLines(path, prefs.Select(p => p.Key + "=" + p.Value));
    }
}
