// Stand-in for the Unity engine (namespace UnityEngine), which cannot run here. It holds only the
// members the game scripts call, plus EngineLoop: the engine's part, driven by a host (the example
// or the tests) instead of the engine's own player loop.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
        public Vector3 normalized => magnitude > 0 ? this * (1 / magnitude) : this;

        public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    public class Object
    {
        public string name;

        /// <summary>The first component of type T on an active object of the loaded scene.</summary>
        public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();

        public static T[] FindObjectsOfType<T>() where T : Object =>
            EngineLoop.objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<T>().ToArray();
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        internal readonly List<Component> components = new List<Component>();

        /// <summary>A new object belongs to the loaded scene.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            EngineLoop.objects.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 forward = new Vector3(0, 0, 1);

        public void LookAt(Vector3 worldPosition) => forward = (worldPosition - position).normalized;
    }

    public class Collider : Component { }

    /// <summary>Playing clips is the renderer's part, which this stand-in leaves out.</summary>
    public class Animation : Component
    {
        public void CrossFade(string animation) { }
    }

    public class AnimationClip : Object { }

    public class Sprite : Object { }

    public class MonoBehaviour : Component
    {
        internal bool started;

        /// <summary>Calls the named method once that many seconds of scaled time have passed.</summary>
        public void Invoke(string methodName, float time) =>
            EngineLoop.invokes.Add((Time.time + time, this, methodName));
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float fixedDeltaTime = 0.02f;
        /// <summary>Scaled seconds since the program started.</summary>
        public static float time;
    }

    public enum KeyCode { Joystick1Button0, Joystick1Button1, Joystick1Button2, Joystick1Button3 }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public enum SystemLanguage { Arabic, English, Russian, Turkish, Unknown }

    public static class Application
    {
        /// <summary>Follows the machine's UI culture (LANG=tr_TR gives Turkish).</summary>
        public static SystemLanguage systemLanguage => CultureInfo.CurrentUICulture.TwoLetterISOLanguageName switch
        {
            "ar" => SystemLanguage.Arabic,
            "en" => SystemLanguage.English,
            "ru" => SystemLanguage.Russian,
            "tr" => SystemLanguage.Turkish,
            _ => SystemLanguage.Unknown,
        };
    }

    /// <summary>
    /// The engine's player loop, stepped by the host. One step calls Start once on each new active
    /// behaviour; then, only while Time.timeScale is above 0, FixedUpdate on the active behaviours,
    /// advances scaled time and runs the Invokes due; then Update. The scripts' messages are
    /// private, so they are called by name, as the engine does.
    /// </summary>
    public static class EngineLoop
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(float due, MonoBehaviour target, string method)> invokes =
            new List<(float, MonoBehaviour, string)>();

        /// <summary>The key answers GetKeyDown during the next step.</summary>
        public static void Press(KeyCode key) => Input.pressed.Add(key);

        public static void SetAxis(string axisName, float value) => Input.axes[axisName] = value;

        /// <summary>Calls OnTriggerEnter on the trigger's behaviours with the other object's collider.</summary>
        public static void Touch(GameObject trigger, GameObject other)
        {
            foreach (MonoBehaviour behaviour in trigger.components.OfType<MonoBehaviour>().ToList())
                Call(behaviour, "OnTriggerEnter", other.GetComponent<Collider>());
        }

        public static void Step(int count = 1)
        {
            for (int i = 0; i < count; i++)
            {
                foreach (MonoBehaviour behaviour in Active().Where(b => !b.started))
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
                if (Time.timeScale > 0)
                {
                    foreach (MonoBehaviour behaviour in Active())
                        Call(behaviour, "FixedUpdate");
                    Time.time += Time.fixedDeltaTime * Time.timeScale;
                    while (invokes.Any(call => call.due <= Time.time))
                    {
                        var call = invokes.Where(c => c.due <= Time.time).OrderBy(c => c.due).First();
                        invokes.Remove(call);
                        Call(call.target, call.method);
                    }
                }
                foreach (MonoBehaviour behaviour in Active())
                    Call(behaviour, "Update");
                Input.pressed.Clear();
            }
        }

        static List<MonoBehaviour> Active() => MonoBehaviour.FindObjectsOfType<MonoBehaviour>().ToList();

        static void Call(MonoBehaviour target, string method, params object[] args) =>
            target.GetType()
                .GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args.Length == 0 ? null : args, null);
    }
}
