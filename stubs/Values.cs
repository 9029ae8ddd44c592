// Stand-in for UnityEngine's value types and static services that the game's scripts call: vectors, rects,
// colours, Mathf, Random, Time, Input, PlayerPrefs, QualitySettings, Screen and Application.
// Input's fields are where the host puts the player's input; PlayerPrefs keeps the saved data in memory.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public float sqrMagnitude { get { return x * x + y * y + z * z; } }
        public Vector3 normalized { get { float m = Mathf.Sqrt(sqrMagnitude); return m > 1E-05f ? this / m : zero; } }

        public void Normalize() { this = normalized; }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }

        public override string ToString() { return $"({x:F1}, {y:F1}, {z:F1})"; }
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

        public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

        public bool Contains(Vector3 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public override string ToString() { return $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})"; }
    }

    public static class Mathf
    {
        public static float Sqrt(float f) { return (float)System.Math.Sqrt(f); }

        public static float Lerp(float a, float b, float t) { return a + (b - a) * System.Math.Clamp(t, 0, 1); }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max) { return random.Next(min, max); }

        public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float fixedDeltaTime = 0.02f;
        internal static float frameTime;

        public static float deltaTime { get { return frameTime * timeScale; } }
        public static int frameCount { get; internal set; }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public static class Input
    {
        public static Vector3 acceleration;
        public static Touch[] touches = new Touch[0];
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static readonly HashSet<string> buttonsDown = new HashSet<string>();

        public static int touchCount { get { return touches.Length; } }

        /// <summary>
        /// An axis with no value set gives 0 here, where Unity throws an ArgumentException for an
        /// axis not set up in its input manager.
        /// </summary>
        public static float GetAxis(string axisName) { return axes.GetValueOrDefault(axisName); }

        public static bool GetButtonDown(string buttonName) { return buttonsDown.Contains(buttonName); }
    }

    /// <summary>
    /// Keeps only ints, and only in memory, so nothing persists between runs, unlike Unity, which
    /// stores its prefs on disk.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> saved = new Dictionary<string, int>();

        public static int GetInt(string key) { return saved.GetValueOrDefault(key); }

        public static void SetInt(string key, int value) { saved[key] = value; }

        public static void DeleteAll() { saved.Clear(); }
    }

    public static class QualitySettings
    {
        public static int masterTextureLimit;
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 861 here; in Unity it is the current window width.
        /// </summary>
        public static int width = 861;
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        // The scene is cleared at the end of this frame, for the host to build the new one.
        public static void LoadLevel(int index) { Host.nextLevel = index; }

        /// <summary>
        /// Only records the request for the host, where Unity ends the running player.
        /// </summary>
        public static void Quit() { Host.quitAsked = true; }
    }
}
