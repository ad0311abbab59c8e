// A stand-in for the Unity engine: what the scripts of src/ and their host call; no physics, rendering or animation.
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
        public static Vector3 left => new Vector3(-1, 0, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public class Transform { public Vector3 position; }

    /// <summary>
    /// Fixed at 0.02 s per frame here and advanced only by Engine.Frame, whereas Unity's deltaTime
    /// is the measured time of each frame.
    /// </summary>
    public static class Time { public const float deltaTime = 0.02f; public static float time; }

    public class WaitForSeconds { internal float seconds; public WaitForSeconds(float seconds) => this.seconds = seconds; }

    public class GameObject
    {
        public string name, tag;
        public readonly Transform transform = new();
        internal readonly List<Component> components = new();

        public GameObject(string name) { this.name = name; Engine.objects.Add(this); }

        public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name);
        public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.Find(o => o.tag == tag);
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>
        /// A message that no script here has is silently dropped, whereas Unity by default logs an
        /// error for a missing receiver.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (var script in components.OfType<MonoBehaviour>())
                script.Call(methodName, value);
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component { public bool enabled = true; }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void StartCoroutine(string methodName) => Engine.Resume((IEnumerator)Call(methodName));

        internal object Call(string methodName, params object[] args) =>
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
    }

    // The stand-in's own part: the scene, the waiting coroutines and the frame loop.
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new();
        internal static readonly List<(IEnumerator routine, float wake)> routines = new();

        public static void Frame()
        {
            var scripts = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (var script in scripts.Where(s => !s.started))
            {
                script.started = true;
                script.Call("Start");
            }
            foreach (var script in scripts)
                script.Call("Update");
            foreach (var due in routines.Where(r => r.wake <= Time.time).ToList())
                if (routines.Remove(due))
                    Resume(due.routine);
            Time.time += Time.deltaTime;
        }

        internal static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext())
                routines.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
        }
    }

    public class Collider2D : Behaviour { public bool isTrigger; }
    public class BoxCollider2D : Collider2D { }
    public class PolygonCollider2D : Collider2D { }
    public class Collision2D { public GameObject gameObject; }
    public class ConstantForce2D : Behaviour { }
    public class Animation : Behaviour { }
    public class Sprite { }
    public class SpriteRenderer : Component { public Sprite sprite; }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new();
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.GetValueOrDefault(name);
    }
}

namespace UnityEngine.UI
{
    public class Text : Component { public string text; }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public int buildIndex; }

    public static class SceneManager
    {
        // A level laid out by the host is in no build list: -1.
        static Scene active = new() { buildIndex = -1 };
        public static Scene GetActiveScene() => active;

        /// <summary>
        /// Takes effect at once and clears every object and waiting coroutine, whereas Unity loads
        /// a scene on the next frame.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            active = new() { buildIndex = sceneBuildIndex };
            Engine.objects.Clear();
            Engine.routines.Clear();
        }
    }
}
