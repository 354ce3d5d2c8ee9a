// Stand-in for the game engine's core types (UnityEngine): a plain replacement that draws nothing
// and has no physics. Positions are world units, and a screen point equals the world point.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public static void Destroy(Object obj)
        {
            // Destroy marks the object at once, while Unity waits until the end of the frame; on a
            // GameObject only the object itself is marked, so its components still test true.
            if (obj) obj.destroyed = true;
        }

        public static implicit operator bool(Object obj) => obj is not null && !obj.destroyed;
        public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b) || !a && !b;
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => other is Object obj && this == obj;
        public override int GetHashCode() => base.GetHashCode();
    }

    public class GameObject : Object
    {
        public string name;
        public GameObject parent;
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name, GameObject parent = null)
        {
            this.name = name;
            this.parent = parent;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf => active;
        /// <summary>Shown: this object and all its parents are active.</summary>
        public bool activeInHierarchy => !destroyed && active && (parent is null || parent.activeInHierarchy);

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            active = value;
            if (!was && activeInHierarchy) Engine.Wake();
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        Component AddComponent(Type type)
        {
            if (type.IsDefined(typeof(DisallowMultipleComponent), true) && GetComponent(type)) return null;
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (!GetComponent(required.type)) AddComponent(required.type);
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            if (component is Behaviour && activeInHierarchy) Engine.Wake();
            return component;
        }

        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

        Component GetComponent(Type type) => components.FirstOrDefault(c => c && type.IsInstanceOfType(c));

        /// <summary>Calls the method on every behaviour of this object; an IEnumerator result runs as a coroutine.</summary>
        public void SendMessage(string methodName)
        {
            // A name that no behaviour has is ignored silently here, where Unity by default logs
            // an error.
            foreach (var behaviour in components.OfType<Behaviour>().Where(b => b).ToList()) Engine.Call(behaviour, methodName);
        }

        /// <summary>
        /// Names are compared whole here; in Unity, a name with slashes walks the hierarchy as a
        /// path.
        /// </summary>
        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
        internal bool awoken, started;
    }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(IEnumerator routine)
        {
            var started = new Engine.Routine { owner = this, body = routine };
            Engine.routines.Add(started);
            Engine.Step(started);
        }

        public void StartCoroutine(string methodName) => Engine.Call(this, methodName);

        public void Invoke(string methodName, float time) =>
            Engine.routines.Add(new Engine.Routine { owner = this, invoke = methodName, due = Engine.time + time, frame = Engine.frame });

        public bool IsInvoking(string methodName) => Engine.routines.Any(r => r.owner == this && r.invoke == methodName);
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        internal readonly Type type;
        public RequireComponent(Type type) => this.type = type;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class DisallowMultipleComponent : Attribute { }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 eulerAngles;

        public void Rotate(Vector3 angles) => eulerAngles = eulerAngles + angles;
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public struct Bounds
    {
        public Vector3 min, max;
    }

    public class Renderer : Component
    {
        public int sortingOrder;
        /// <summary>Set by the scene: the width and height of what is drawn around the object's position.</summary>
        public Vector2 size;
        public Bounds bounds => new Bounds
        {
            min = transform.position - new Vector3(size.x / 2, size.y / 2, 0),
            max = transform.position + new Vector3(size.x / 2, size.y / 2, 0)
        };
    }

    public class BoxCollider2D : Component { }

    public class Animation : Component { }

    public class Camera : Behaviour
    {
        /// <summary>
        /// Takes the first live camera here, where Unity takes the enabled camera tagged
        /// MainCamera.
        /// </summary>
        public static Camera main => Engine.objects.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c);
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying;
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    /// <summary>Kept between runs as the engine keeps them: a key=value text file, read at first use, written at each SetInt.</summary>
    public static class PlayerPrefs
    {
        static string file = "PlayerPrefs.txt";
        static Dictionary<string, int> values;

        public static string path
        {
            get => file;
            set { file = value; values = null; }
        }

        internal static Dictionary<string, int> Values => values ??= File.Exists(file)
            ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key) => Values.TryGetValue(key, out int value) ? value : 0;

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            File.WriteAllLines(file, Values.Select(p => p.Key + "=" + p.Value));
        }
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        public static Vector3 mousePosition;
        internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        /// <summary>Only in the frame that the key goes down.</summary>
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
    }

    public static class Mathf
    {
        public static int Max(int a, int b) => Math.Max(a, b);
    }

    public static class Cursor
    {
        public static bool visible = true;
    }

    public static class Debug
    {
        /// <summary>
        /// Writes to standard error here, where Unity writes to its console.
        /// </summary>
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    public static class Application
    {
        /// <summary>
        /// Prints the address here, where Unity opens it.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("url: " + url);
    }

    public class AsyncOperation
    {
        public float progress;
        public bool isDone;
        internal string scene;
    }

    /// <summary>
    /// The engine's frame loop and scene loading, run by whoever plays the engine's part: scenes
    /// are registered as builders, and frames run with a fixed step of 1/30 s of game time.
    /// </summary>
    public static class Engine
    {
        public const float step = 1f / 30;
        public static string scene;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static double time;
        internal static int frame;
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static bool building;
        static string next;
        static AsyncOperation loading;
        static GameObject pressed;

        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public string invoke;
            public double due;
            public int frame;
        }

        public static void Register(string name, Action build) => builders[name] = build;

        public static IEnumerable<GameObject> Shown => objects.Where(o => o.activeInHierarchy);

        /// <summary>Destroys every object of the old scene, with its coroutines and Invokes, and builds the new one.</summary>
        public static void Load(string name)
        {
            foreach (var old in objects)
            {
                old.destroyed = true;
                old.components.ForEach(c => c.destroyed = true);
            }
            objects.Clear();
            routines.Clear();
            next = null;
            loading = null;
            scene = name;
            building = true;
            builders[name]();
            building = false;
            Console.WriteLine("scene: " + name);
            Wake();
        }

        internal static void LoadLater(string name) => next = name;

        internal static AsyncOperation LoadAsync(string name) => loading = new AsyncOperation { scene = name };

        /// <summary>Awake for every behaviour on a shown object that has not had it yet.</summary>
        internal static void Wake()
        {
            if (building) return;
            foreach (var behaviour in Live(b => !b.awoken).ToList())
            {
                behaviour.awoken = true;
                Call(behaviour, "Awake");
            }
        }

        static IEnumerable<Behaviour> Live(Func<Behaviour, bool> which) =>
            objects.ToList().SelectMany(o => o.components.OfType<Behaviour>().ToList()).Where(b => b && b.gameObject.activeInHierarchy && which(b));

        internal static void Call(Behaviour behaviour, string methodName)
        {
            var method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (method == null) return;
            try
            {
                if (method.Invoke(behaviour, null) is IEnumerator routine) ((MonoBehaviour)behaviour).StartCoroutine(routine);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
            }
        }

        internal static void Step(Routine routine)
        {
            bool more;
            try
            {
                more = routine.body.MoveNext();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                more = false;
            }
            if (!more)
            {
                routines.Remove(routine);
                return;
            }
            routine.frame = frame;
            routine.due = routine.body.Current is WaitForSeconds wait ? time + wait.seconds : 0;
        }

        /// <summary>Start for each enabled behaviour on a shown object that has not had it, also those that a Start shows.</summary>
        static void Starts()
        {
            while (Live(b => b.enabled && !b.started).FirstOrDefault() is Behaviour behaviour)
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
        }

        static void Routines()
        {
            foreach (var routine in routines.ToList())
            {
                if (!routines.Contains(routine)) continue;
                if (!routine.owner || routine.invoke == null && !routine.owner.gameObject.activeInHierarchy)
                {
                    routines.Remove(routine);
                    continue;
                }
                // A coroutine waits here while its owner is disabled, where Unity keeps running a
                // disabled behaviour's coroutines and stops them only when the object is
                // deactivated or destroyed.
                if (!routine.owner.enabled || !routine.owner.gameObject.activeInHierarchy || routine.frame == frame || time + 1e-6 < routine.due) continue;
                if (routine.invoke == null)
                {
                    Step(routine);
                    continue;
                }
                routines.Remove(routine);
                Call(routine.owner, routine.invoke);
            }
        }

        /// <summary>One frame: the input, Start, Update, due coroutines and Invokes, LateUpdate, then a pending scene load.</summary>
        public static void Frame(Action input = null)
        {
            frame++;
            Time.deltaTime = step * Time.timeScale;
            time += Time.deltaTime;
            input?.Invoke();
            Starts();
            foreach (var behaviour in Live(b => b.enabled && b.started)) Call(behaviour, "Update");
            Starts();
            Routines();
            Starts();
            foreach (var behaviour in Live(b => b.enabled && b.started)) Call(behaviour, "LateUpdate");
            if (loading != null && (loading.progress += 0.25f) >= 1)
            {
                loading.isDone = true;
                next = loading.scene;
            }
            if (next != null) Load(next);
        }

        /// <summary>Runs frames for that many seconds of game time at a time scale of 1.</summary>
        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / step); i++) Frame();
        }

        /// <summary>Presses the mouse on the object: OnMouseDown on its behaviours, where it has a collider.</summary>
        public static void Press(GameObject target)
        {
            pressed = target.GetComponent<BoxCollider2D>() ? target : null;
            Input.mousePosition = target.transform.position;
            Frame(() => pressed?.SendMessage("OnMouseDown"));
        }

        public static void MoveMouse(Vector3 position)
        {
            Input.mousePosition = position;
            Frame(() => pressed?.SendMessage("OnMouseDrag"));
        }

        public static void Release()
        {
            Frame(() =>
            {
                pressed?.SendMessage("OnMouseUp");
                pressed?.SendMessage("OnMouseUpAsButton");
            });
            pressed = null;
        }

        /// <summary>Presses the key for one frame.</summary>
        public static void Key(KeyCode key)
        {
            Frame(() => Input.down.Add(key));
            Input.down.Clear();
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.LoadLater(sceneName);
        public static AsyncOperation LoadSceneAsync(string sceneName) => Engine.LoadAsync(sceneName);
    }
}
