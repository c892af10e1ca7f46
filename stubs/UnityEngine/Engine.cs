// A plain stand-in for the Unity engine, which these machines do not have: the frame loop that the
// host drives, and the engine's static services that the scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    // The host's side of the engine: it builds a scene, then runs it one frame at a time.
    public static class Engine
    {
        public const float FrameTime = 1f / 60;
        // Debug.Log lines and script errors, in order, for the host to print.
        public static readonly List<string> Console = new List<string>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> doomed = new List<GameObject>();
        internal static readonly List<Routine> routines = new List<Routine>();
        static HashSet<(SphereCollider, SphereCollider)> touching = new HashSet<(SphereCollider, SphereCollider)>();
        internal static float time;
        static int frame;
        internal static string level;

        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public float until;
            public int frame;
        }

        // The objects of the scene, active or not; prefabs kept out of it are not among them.
        public static IEnumerable<GameObject> Scene => objects.Where(go => !go.transform.Root().gameObject.outOfScene).ToArray();
        internal static IEnumerable<GameObject> Active() => objects.Where(go => go.activeInHierarchy).ToArray();
        static Transform Root(this Transform t) => t.parentT == null ? t : t.parentT.Root();

        // Keeps an object and its children out of the scene, as a prefab: never updated, never found.
        public static void KeepOut(GameObject prefab) => prefab.outOfScene = true;

        // Unloads the scene: every object is gone.
        public static void Clear()
        {
            foreach (var go in objects.ToArray())
                Remove(go);
            objects.Clear();
            doomed.Clear();
            routines.Clear();
            touching.Clear();
            level = null;
        }

        // Runs one frame with the host's input for it; returns the level that the scripts asked
        // to load, or null.
        public static string Frame(Vector3 mouse, bool press = false, bool release = false, GameObject clicked = null)
        {
            frame++;
            time += Time.deltaTime;
            Input.mousePosition = mouse;
            Input.down = press;
            Input.up = release;
            if (press && clicked != null && clicked.activeInHierarchy && clicked.GetComponent<Collider>() != null)
                Send(clicked, "OnMouseDown");
            foreach (var b in Behaviours().Where(b => !b.started))
            {
                b.started = true;
                Send(b, "Start");
            }
            foreach (var b in Behaviours().Where(b => b.started))
                if (b.enabled && b.gameObject.activeInHierarchy)
                    Send(b, "Update");
            foreach (var r in routines.ToArray())
                if (routines.Contains(r) && frame > r.frame && time >= r.until)
                    Resume(r);
            Collide();
            foreach (var b in Behaviours())
                Send(b, "OnGUI");
            foreach (var go in doomed)
                if (!go.destroyed)
                {
                    go.transform.parentT?.children.Remove(go.transform);
                    go.transform.parentT = null;
                    Remove(go);
                }
            doomed.Clear();
            string load = level;
            level = null;
            return load;
        }

        static MonoBehaviour[] Behaviours() =>
            Active().SelectMany(go => go.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToArray();

        static void Remove(GameObject go)
        {
            go.destroyed = true;
            go.components.ForEach(c => c.destroyed = true);
            objects.Remove(go);
            routines.RemoveAll(r => ReferenceEquals(r.owner.gameObject, go));
            foreach (var child in go.transform.children)
                Remove(child.gameObject);
        }

        // OnCollisionEnter to both sides when two active sphere colliders begin to overlap.
        static void Collide()
        {
            var spheres = Active().SelectMany(go => go.components.OfType<SphereCollider>()).ToArray();
            var now = new HashSet<(SphereCollider, SphereCollider)>();
            for (int i = 0; i < spheres.Length; i++)
                for (int j = i + 1; j < spheres.Length; j++)
                {
                    var (a, b) = (spheres[i], spheres[j]);
                    if (Vector3.Distance(a.transform.position, b.transform.position) >= a.radius + b.radius)
                        continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b)))
                        continue;
                    Send(a.gameObject, "OnCollisionEnter", new Collision { gameObject = b.gameObject });
                    Send(b.gameObject, "OnCollisionEnter", new Collision { gameObject = a.gameObject });
                }
            touching = now;
        }

        internal static void Send(GameObject go, string message, object argument = null)
        {
            foreach (var b in go.components.OfType<MonoBehaviour>().ToArray())
                Send(b, message, argument);
        }

        // Calls a Unity message on a script; an exception is written out and the frame goes on.
        internal static void Send(Behaviour b, string message, object argument = null)
        {
            var method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
                return;
            try
            {
                method.Invoke(b, method.GetParameters().Length == 0 ? null : new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                Error(b, message, e.InnerException);
            }
        }

        static void Error(Behaviour b, string message, Exception e) =>
            Console.Add($"error in {b.GetType().Name}.{message}: {e.GetType().Name}: {e.Message}");

        // Runs a coroutine to its next yield: null waits a frame, WaitForSeconds scaled seconds.
        internal static void Resume(Routine r)
        {
            routines.Remove(r);
            try
            {
                if (!r.steps.MoveNext())
                    return;
            }
            catch (Exception e)
            {
                Error(r.owner, r.steps.GetType().Name, e);
                return;
            }
            r.frame = frame;
            r.until = time + (r.steps.Current is WaitForSeconds wait ? wait.seconds : 0);
            routines.Add(r);
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime => Engine.FrameTime * timeScale;
    }

    public static class Input
    {
        internal static bool down, up;
        public static Vector3 mousePosition { get; internal set; }
        public static bool GetMouseButtonDown(int button) => button == 0 && down;
        public static bool GetMouseButtonUp(int button) => button == 0 && up;
    }

    public static class Application
    {
        public static void LoadLevel(string name) => Engine.level = name;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static void SetInt(string key, int value) => ints[key] = value;
        public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Console.Add(message?.ToString());
    }

    public static class Random
    {
        static System.Random source = new System.Random();
        public static void InitState(int seed) => source = new System.Random(seed);
        public static int Range(int min, int max) => source.Next(min, max);
        public static float Range(float min, float max) => min + (float)source.NextDouble() * (max - min);
    }

    // There is no editor view here, so nothing is drawn.
    public static class Gizmos
    {
        public static Color color { get; set; }
        public static void DrawWireSphere(Vector3 center, float radius) { }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class ContextMenu : Attribute
    {
        public ContextMenu(string itemName) { }
    }

    public class RequireComponent : Attribute
    {
        public RequireComponent(Type type) { }
    }
}
