// Stand-in for the Unity engine: input, time, saved prefs, scene loading, randomness and the math types the scripts use.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { W, A, S, D, LeftShift, LeftControl, Escape, N, B }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> last = new HashSet<KeyCode>();
        public static Vector3 mousePosition => Engine.mouse;
        public static bool GetKey(KeyCode key) => Engine.keys.Contains(key);
        public static bool GetKeyDown(KeyCode key) => Engine.keys.Contains(key) && !last.Contains(key);
        public static bool GetKeyUp(KeyCode key) => !Engine.keys.Contains(key) && last.Contains(key);
        public static bool GetMouseButtonDown(int button) => button == 0 && Engine.click;
    }

    public static class Time
    {
        /// <summary>
        /// Game time is the frame count times 0.02, so each frame the host plays adds exactly 0.02
        /// s. In Unity it follows the real length of each frame.
        /// </summary>
        public static float time => Engine.frames * fixedDeltaTime;
        public static float fixedDeltaTime => 0.02f;
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live in memory only and are lost when the process ends, unlike Unity, which
        /// stores them between runs.
        /// </summary>
        private static readonly Dictionary<string, int> values = new Dictionary<string, int>();
        public static int GetInt(string key) => values.TryGetValue(key, out var value) ? value : 0;
        public static void SetInt(string key, int value) => values[key] = value;
        public static void DeleteAll() => values.Clear();
    }

    public static class Application
    {
        public static void Quit() => Engine.quit = true;
    }

    public static class Random
    {
        private static System.Random random = new System.Random();
        public static void InitState(int seed) => random = new System.Random(seed);
        public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);
    }

    public static class Mathf
    {
        public const float PI = MathF.PI;
        public static float Atan2(float y, float x) => MathF.Atan2(y, x);
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public Vector2 normalized {
            get {
                float length = MathF.Sqrt(x * x + y * y);
                return length > 0 ? new Vector2(x / length, y / length) : this;
            }
        }
        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    }

    public struct Quaternion
    {
        public Vector3 eulerAngles;
        public static Quaternion identity => new Quaternion();
        /// <summary>
        /// Angles are kept as given, so eulerAngles can read negative or above 360. Unity returns
        /// them in 0 to 360.
        /// </summary>
        public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) => Engine.pendingScene = sceneBuildIndex;
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        private Action listeners;
        public void AddListener(Action call) => listeners += call;
        public void Invoke() => listeners?.Invoke();
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public float fillAmount { get; set; } = 1;
    }

    public class Button : Behaviour
    {
        public Events.UnityEvent onClick { get; } = new Events.UnityEvent();
    }
}

namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        public float speed { get; set; } = 3.5f;
        public bool updateRotation { get; set; } = true;
        public bool updateUpAxis { get; set; } = true;
        public Vector3 destination { get; private set; }
        public bool SetDestination(Vector3 target) {
            destination = target;
            return true;
        }
    }
}

namespace TMPro
{
    public class TMP_Text : UnityEngine.Behaviour
    {
        public string text { get; set; } = "";
    }

    public class TextMeshProUGUI : TMP_Text { }
}

namespace UnityEngine.UIElements { internal class Placeholder { } }
namespace UnityEngine.Animations { internal class Placeholder { } }
namespace UnityEngine.Experimental.Rendering.Universal { internal class Placeholder { } }
