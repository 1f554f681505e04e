// A plain stand-in for the Unity engine, which can't be had here: it holds only the members that
// the game's scripts and the example call, and runs their scenes' frames and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    public static class Mathf
    {
        public static float Floor(float f) => MathF.Floor(f);
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float fixedDeltaTime = 0.02f;
        public static float deltaTime { get; private set; }
        static double now, physicsNow;

        /// <summary>
        /// Runs one frame as the engine does: Start on components new to an active object, then each
        /// physics step that has come due (FixedUpdate, then the bodies take their forces), then Update
        /// on every active one, then the coroutines whose wait has passed.
        /// </summary>
        public static void Frame(float frameLength)
        {
            deltaTime = frameLength * timeScale;
            now += deltaTime;
            var components = GameObject.scene.Where(o => o.activeSelf).SelectMany(o => o.components).ToList();
            var active = components.OfType<MonoBehaviour>().ToList();
            var bodies = components.OfType<Rigidbody>().ToList();
            foreach (var b in active.Where(b => !b.started))
            {
                b.started = true;
                b.Call("Start");
            }
            for (; physicsNow + fixedDeltaTime <= now; physicsNow += fixedDeltaTime)
            {
                active.ForEach(b => b.Call("FixedUpdate"));
                bodies.ForEach(r => r.Simulate());
            }
            active.ForEach(b => b.Call("Update"));
            foreach (var r in routines.Where(r => now >= r.Value).ToList())
            {
                if (routines.ContainsKey(r.Key))
                    Step(r.Key);
            }
        }

        internal static readonly Dictionary<IEnumerator, double> routines = new Dictionary<IEnumerator, double>();

        /// <summary>Runs the routine to its next yield and keeps it until its wait has passed, or drops it at its end.</summary>
        internal static void Step(IEnumerator routine)
        {
            if (routine.MoveNext())
                routines[routine] = now + ((routine.Current as WaitForSeconds)?.seconds ?? 0);
            else
                routines.Remove(routine);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static string loadedLevelName { get; private set; }
        public static string lastOpenedURL { get; private set; }

        public static void OpenURL(string url)
        {
            lastOpenedURL = url;
            Console.WriteLine("Open URL: " + url);
        }

        /// <summary>Drops the current scene's objects and coroutines, as loading another scene does.</summary>
        public static void LoadLevel(string name)
        {
            GameObject.scene.Clear();
            Time.routines.Clear();
            loadedLevelName = name;
            Console.WriteLine("Loaded scene " + name);
        }
    }

    public class Transform
    {
        public Vector3 forward = new Vector3(0, 0, 1);
    }

    public class GameObject
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        public readonly string name;
        public readonly Transform transform = new Transform();

        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            (component as MonoBehaviour)?.Call("Awake");
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
    }

    public class Rigidbody : Component
    {
        public float mass = 1f;
        public Vector3 velocity;

        Vector3 force;

        /// <summary>Adds a force that the next physics step applies over its length.</summary>
        public void AddForce(Vector3 force) => this.force = this.force + force;

        internal void Simulate()
        {
            velocity = velocity + force * (Time.fixedDeltaTime / mass);
            force = new Vector3();
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        internal void Call(string method) =>
            GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);

        /// <summary>Runs the routine to its first yield, then resumes it in later frames.</summary>
        public void StartCoroutine(IEnumerator routine) => Time.Step(routine);
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }
}
