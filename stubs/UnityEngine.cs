// Stand-in for the Unity engine's API (UnityEngine), which runs only inside Unity: the members the
// scripts use, and the few that the host in example/ needs to build a scene and call the scripts.
// Transforms do real quaternion maths; input, time, levels and PlayerPrefs are set or read by the host.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();

        /// <summary>
        /// Every object also gets a Renderer and an AudioSource here, while Unity's new GameObject
        /// starts with only a Transform, so renderer would be null there.
        /// </summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            renderer = AddComponent<Renderer>();
            AddComponent<AudioSource>();
        }

        public Transform transform { get; }
        public Renderer renderer { get; }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        /// <summary>Calls the named method on each script of this object, with the value if it takes one.</summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (var script in components.OfType<MonoBehaviour>().ToList())
            {
                // A script that lacks the method is skipped silently, while Unity's SendMessage by
                // default logs an error when no script receives it.
                var method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                method?.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public Renderer renderer => gameObject.renderer;
        public AudioSource audio => gameObject.GetComponent<AudioSource>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour { }

    public class GUITexture : Behaviour
    {
        public Color color;
    }

    public class GUIText : Behaviour
    {
        public string text;
    }

    public class Camera : Behaviour { }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1, pitch = 1;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
    }

    public class AudioClip : Object { }

    public class Material : Object
    {
        public Color color;
    }

    public class Collision { }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion localRotation = new Quaternion(0, 0, 0, 1);

        /// <summary>Nothing has a parent here, so the world rotation is the local one.</summary>
        public Quaternion rotation { get => localRotation; set => localRotation = value; }

        /// <summary>The rotation's angles in degrees, in the order that Quaternion.Euler takes them.</summary>
        public Vector3 eulerAngles
        {
            get
            {
                var q = localRotation;
                // These angles fall between −180 and 180, so a turn of −5° reads as −5, while
                // Unity's eulerAngles are kept in 0 to 360 and would give 355.
                return new Vector3((float)Math.Asin(Math.Clamp(2 * (q.w * q.x - q.y * q.z), -1, 1)), (float)Math.Atan2(2 * (q.x * q.z + q.w * q.y), 1 - 2 * (q.x * q.x + q.y * q.y)),
                    (float)Math.Atan2(2 * (q.x * q.y + q.w * q.z), 1 - 2 * (q.x * q.x + q.z * q.z))) * (float)(180 / Math.PI);
            }
        }

        public void Rotate(float xAngle, float yAngle, float zAngle) => localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);

        public Vector3 TransformDirection(Vector3 direction) => localRotation * direction;

        public void LookAt(Transform target)
        {
            var forward = target.position - position;
            if (forward.x != 0 || forward.y != 0 || forward.z != 0)
                localRotation = Quaternion.LookRotation(forward);
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 forward => new Vector3(0, 0, 1);
        public static Vector3 back => new Vector3(0, 0, -1);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

        internal static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
        /// <summary>
        /// A zero vector gives NaN here, while Unity's normalized returns the zero vector.
        /// </summary>
        internal Vector3 normalized => this / (float)Math.Sqrt(x * x + y * y + z * z);
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            var axis = new Vector3(q.x, q.y, q.z);
            var t = Vector3.Cross(axis, v) * 2;
            return v + t * q.w + Vector3.Cross(axis, t);
        }

        /// <summary>Degrees about z, then x, then y, as the engine turns.</summary>
        public static Quaternion Euler(float x, float y, float z) => About(0, 1, 0, y) * About(1, 0, 0, x) * About(0, 0, 1, z);

        static Quaternion About(float ax, float ay, float az, float degrees)
        {
            var half = degrees * Math.PI / 360;
            var s = (float)Math.Sin(half);
            return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
        }

        /// <summary>The rotation whose forward is the given direction and whose up leans to the world's up.</summary>
        public static Quaternion LookRotation(Vector3 forward)
        {
            var f = forward.normalized;
            var r = Vector3.Cross(new Vector3(0, 1, 0), f);
            r = r.x == 0 && r.y == 0 && r.z == 0 ? new Vector3(1, 0, 0) : r.normalized;
            var u = Vector3.Cross(f, r);
            float trace = r.x + u.y + f.z, s;
            if (trace > 0)
            {
                s = (float)Math.Sqrt(trace + 1) * 2;
                return new Quaternion((u.z - f.y) / s, (f.x - r.z) / s, (r.y - u.x) / s, s / 4);
            }
            if (r.x > u.y && r.x > f.z)
            {
                s = (float)Math.Sqrt(1 + r.x - u.y - f.z) * 2;
                return new Quaternion(s / 4, (u.x + r.y) / s, (f.x + r.z) / s, (u.z - f.y) / s);
            }
            if (u.y > f.z)
            {
                s = (float)Math.Sqrt(1 + u.y - r.x - f.z) * 2;
                return new Quaternion((u.x + r.y) / s, s / 4, (f.y + u.z) / s, (f.x - r.z) / s);
            }
            s = (float)Math.Sqrt(1 + f.z - r.x - u.y) * 2;
            return new Quaternion((f.x + r.z) / s, (f.y + u.z) / s, s / 4, (r.y - u.x) / s);
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public Color(float r, float g, float b) : this(r, g, b, 1) { }

        public static Color white => new Color(1, 1, 1);
        public static Color black => new Color(0, 0, 0);
        public static Color red => new Color(1, 0, 0);
        public static Color gray => new Color(0.5f, 0.5f, 0.5f);
        public static Color green => new Color(0, 1, 0);
    }

    /// <summary>
    /// Only these keys exist here, and their numbers differ from those in Unity's much larger
    /// KeyCode.
    /// </summary>
    public enum KeyCode { A, C, D, E, Q, S, U, W, Y, UpArrow, DownArrow, LeftArrow, RightArrow, Escape }

    public static class Mathf
    {
        /// <summary>Halves go to the even number.</summary>
        public static float Round(float f) => (float)Math.Round(f);
    }

    /// <summary>The host fills the key sets and the finger count for each frame.</summary>
    public static class Input
    {
        public static readonly HashSet<KeyCode> Held = new HashSet<KeyCode>(), Pressed = new HashSet<KeyCode>(), Released = new HashSet<KeyCode>();
        public static int touchCount;

        public static bool GetKey(KeyCode key) => Held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => Pressed.Contains(key);
        public static bool GetKeyUp(KeyCode key) => Released.Contains(key);
    }

    public static class iPhoneInput
    {
        public static Vector3 acceleration;
    }

    /// <summary>The host advances the time since the level loaded.</summary>
    public static class Time
    {
        /// <summary>
        /// Both values can be written here so that the host can drive them, while Unity's
        /// timeSinceLevelLoad is read-only.
        /// </summary>
        public static float timeScale = 1, timeSinceLevelLoad;
    }

    /// <summary>Remembers what was asked; the host loads the level or ends the program.</summary>
    public static class Application
    {
        public static int? RequestedLevel;
        public static bool QuitRequested;
        public static string OpenedURL;

        public static void LoadLevel(int index) => RequestedLevel = index;
        public static void OpenURL(string url) => OpenedURL = url;

        /// <summary>The engine writes PlayerPrefs to disk as the player quits.</summary>
        public static void Quit()
        {
            QuitRequested = true;
            PlayerPrefs.Save();
        }
    }

    /// <summary>Kept in memory; Save writes them to a plain file that the next start reads.</summary>
    public static class PlayerPrefs
    {
        static string path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "ExcavatorPlayerPrefs.txt");
        static Dictionary<string, object> values;

        /// <summary>Pointing it at another file drops what is held and reads that file.</summary>
        public static string FilePath { get => path; set { path = value; values = null; } }

        public static IReadOnlyDictionary<string, object> All => Values;

        static Dictionary<string, object> Values => values ??= File.Exists(path)
            ? File.ReadAllLines(path).Select(line => line.Split('\t', 3)).ToDictionary(p => p[0], p => p[1] == "int" ? int.Parse(p[2]) : (object)p[2])
            : new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue) => Values.TryGetValue(key, out var value) && value is int i ? i : defaultValue;
        public static string GetString(string key, string defaultValue) => Values.TryGetValue(key, out var value) && value is string s ? s : defaultValue;
        public static void SetInt(string key, int value) => Values[key] = value;
        public static void SetString(string key, string value) => Values[key] = value;

        public static void Save() => File.WriteAllLines(path, Values.Select(p => p.Key + "\t" + (p.Value is int ? "int" : "string") + "\t" + p.Value));
    }
}
