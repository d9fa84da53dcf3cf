// Stand-in for the Unity engine (UnityEngine.dll and its UI, Events, EventSystems and SceneManagement
// parts): only what src/ calls, plus Engine, the start's side (frames, the gaze pointer, scene builders).
// It is the screen and the speakers: it prints a line for each thing a player would see or hear change.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        public virtual string name { get; set; }
        public static implicit operator bool(Object o) => o is not null && !o.destroyed;

        /// <summary>
        /// Destroy takes effect at once: the object leaves its GameObject or the scene list and
        /// tests false immediately, whereas Unity delays destruction until after the current Update
        /// loop.
        /// </summary>
        public static void Destroy(Object o)
        {
            if (!o) return;
            Engine.Say(o is Component ? $"{o.name}: {o.GetType().Name} destroyed" : o.name + " destroyed");
            Engine.Remove(o);
        }
        public static void DontDestroyOnLoad(Object o) => ((o as Component)?.gameObject ?? (GameObject)o).kept = true;
        public static T FindObjectOfType<T>() where T : Object =>
            GameObject.all.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().FirstOrDefault();
    }

    public class ScriptableObject : Object { }
    public class Sprite : Object { }
    public class AudioClip : Object { }
    public class SerializeField : Attribute { }

    public class GameObject : Object
    {
        public static List<GameObject> all = new List<GameObject>();
        internal List<Component> components = new List<Component>();
        internal bool kept;
        public Transform transform;
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            all.Add(this);
        }
        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            activeSelf = value;
            Engine.Say(name + (value ? " shown" : " hidden"));
            Engine.Refresh(this);
        }
        public T AddComponent<T>() where T : Component
        {
            T component = (T)Activator.CreateInstance(typeof(T), true);
            component.gameObject = this;
            components.Add(component);
            Engine.Refresh(this);
            return component;
        }
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T component = t.gameObject.GetComponent<T>();
                if (component != null) return component;
            }
            return default;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public override string name => gameObject.name;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInParent<T>() => gameObject.GetComponentInParent<T>();
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        internal bool awoken, on, started;
        public bool enabled { get => isEnabled; set { isEnabled = value; Engine.Refresh(gameObject); } }
        public bool isActiveAndEnabled => isEnabled && gameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message) => Debug.Log(message);
        public void StartCoroutine(IEnumerator routine) => Engine.Run(this, routine);
        public void Invoke(string methodName, float time) => StartCoroutine(Later(methodName, time));
        IEnumerator Later(string methodName, float time)
        {
            yield return new WaitForSeconds(time);
            Engine.Send(this, methodName);
        }
    }

    public class WaitForSeconds
    {
        public float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class AsyncOperation
    {
        public bool isDone = true;
    }

    public static class Time
    {
        public static float deltaTime, time;
    }

    public class Transform : Component
    {
        Vector3 place;
        /// <summary>
        /// A plain field here: setting it neither moves the object nor keeps its world position,
        /// and since each Transform stores its own position, children do not follow a moving parent
        /// as they do in Unity.
        /// </summary>
        public Transform parent;
        public Quaternion rotation;
        public Vector3 position
        {
            get => place;
            set { if (!place.Equals(value)) Engine.Say($"{name} moves to {value}"); place = value; }
        }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static float Distance(Vector3 a, Vector3 b) =>
            MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
    }

    /// <summary>Keeps the three angles it was made from.</summary>
    public struct Quaternion
    {
        /// <summary>
        /// Angles come back as given, so Euler(0, -90, 0).eulerAngles is (0, -90, 0); Unity stores
        /// a true quaternion and returns angles in 0 to 360, here (0, 270, 0).
        /// </summary>
        public Vector3 eulerAngles;
        public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color red => new Color(1, 0, 0);
        public static Color green => new Color(0, 1, 0);
        public static Color black => new Color(0, 0, 0);
        public static Color white => new Color(1, 1, 1);
        public override string ToString() => $"RGBA({r:0.##}, {g:0.##}, {b:0.##}, {a:0.##})";
    }

    public class Collider : Component
    {
        bool isEnabled = true;
        public bool enabled
        {
            get => isEnabled;
            set { if (isEnabled != value) Engine.Say($"{name}: collider {(value ? "on" : "off")}"); isEnabled = value; }
        }
    }
    public class BoxCollider : Collider { }

    /// <summary>
    /// No physics runs: turning isKinematic off only prints that the body falls, where Unity would
    /// let gravity move it.
    /// </summary>
    public class Rigidbody : Component
    {
        bool kinematic;
        public bool isKinematic
        {
            get => kinematic;
            set { if (kinematic != value) Engine.Say($"{name}: {(value ? "held" : "falls")}"); kinematic = value; }
        }
    }

    public class Animator : Behaviour
    {
        /// <summary>
        /// Only prints the trigger name; no animation or state change happens, unlike Unity's
        /// Animator.
        /// </summary>
        public void SetTrigger(string name) => Engine.Say($"{this.name} animator: {name}");
    }

    public class Material : Object
    {
        Color tint;
        public Color color { get => tint; set { tint = value; Engine.Say($"{name} colour {value}"); } }
    }

    public class Camera : Behaviour { }
    public class Canvas : Behaviour { }

    public enum RuntimePlatform { Desktop, Android }

    public static class Application
    {
        /// <summary>
        /// Always Desktop unless code assigns it, a member Unity's RuntimePlatform lacks; Unity
        /// reports the platform actually running.
        /// </summary>
        public static RuntimePlatform platform = RuntimePlatform.Desktop;
        public static string dataPath = AppContext.BaseDirectory.TrimEnd('/');
        public static string streamingAssetsPath => dataPath + "/StreamingAssets";
        public static void Quit()
        {
            Engine.Say("quit");
            Engine.quit = true;
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Prefs are kept in a JSON file beside the program and read and rewritten on every call,
        /// where Unity keeps them in a per-platform store such as the Windows registry.
        /// </summary>
        static string file => Application.dataPath + "/PlayerPrefs.json";
        static Dictionary<string, string> Read() =>
            File.Exists(file) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file)) : new Dictionary<string, string>();
        public static string GetString(string key) => Read().GetValueOrDefault(key, "");
        public static void SetString(string key, string value)
        {
            Dictionary<string, string> prefs = Read();
            prefs[key] = value;
            File.WriteAllText(file, JsonSerializer.Serialize(prefs));
        }
    }

    public static class JsonUtility
    {
        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, new JsonSerializerOptions { IncludeFields = true });
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Say(message?.ToString());
    }

    /// <summary>Reads a jar:file://APK!/ENTRY address from the archive.</summary>
    public class WWW
    {
        public bool isDone;
        public string text;
        public WWW(string url)
        {
            string[] parts = url.Substring("jar:file://".Length).Split("!/");
            using ZipArchive archive = ZipFile.OpenRead(parts[0]);
            using StreamReader reader = new StreamReader(archive.GetEntry(parts[1]).Open());
            text = reader.ReadToEnd();
            isDone = true;
        }
    }

    /// <summary>The start's side of the engine: messages, frames, coroutines and the gaze pointer.</summary>
    public static class Engine
    {
        class Routine { public MonoBehaviour owner; public IEnumerator steps; public float until; }

        public static bool quit;
        internal static bool loading;
        static List<Routine> routines = new List<Routine>();
        static Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        public static void Say(string line)
        {
            if (!loading) Console.WriteLine(line);
        }
        internal static void Guard(Action action)
        {
            try { action(); }
            catch (Exception e) { Console.WriteLine("exception: " + e.GetBaseException().Message); }
        }

        /// <summary>Sends a message by name, private or public, declared in the class or a base class.</summary>
        internal static void Send(Component target, string message)
        {
            (Type, string) key = (target.GetType(), message);
            if (!messages.TryGetValue(key, out MethodInfo method))
            {
                for (Type t = target.GetType(); method == null && t != null; t = t.BaseType)
                    method = t.GetMethod(message, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
                messages[key] = method;
            }
            if (method != null) Guard(() => method.Invoke(target, null));
        }

        /// <summary>Awake once a behaviour's object is first active; OnEnable and OnDisable on each change;
        /// for the behaviours on root and below it, or on every object.</summary>
        internal static void Refresh(GameObject root = null)
        {
            if (loading) return;
            foreach (Behaviour b in Behaviours())
            {
                if (!b || (root != null && !Below(b.transform, root))) continue;
                if (!b.awoken && b.gameObject.activeInHierarchy) { b.awoken = true; Send(b, "Awake"); }
                if (b.on != b.isActiveAndEnabled) { b.on = !b.on; Send(b, b.on ? "OnEnable" : "OnDisable"); }
            }
        }
        static bool Below(Transform t, GameObject root) => t != null && (t.gameObject == root || Below(t.parent, root));
        static Behaviour[] Behaviours() => GameObject.all.ToArray().SelectMany(o => o.components.ToArray()).OfType<Behaviour>().ToArray();

        internal static void Remove(Object o)
        {
            if (o is GameObject g)
            {
                foreach (GameObject child in GameObject.all.ToArray())
                    if (child.transform.parent == g.transform) Remove(child);
                foreach (Component c in g.components.ToArray()) Remove(c);
                GameObject.all.Remove(g);
            }
            else if (o is Component c)
            {
                if (c is Behaviour b && b.on) { b.on = false; Send(b, "OnDisable"); }
                c.gameObject.components.Remove(c);
            }
            o.destroyed = true;
        }

        /// <summary>Destroys the scene's objects, and with everything also those kept by DontDestroyOnLoad.</summary>
        internal static void Unload(bool everything)
        {
            loading = true;
            foreach (GameObject o in GameObject.all.ToArray())
                if (o && o.transform.parent == null && (everything || !o.kept)) Remove(o);
        }
        public static void Reset()
        {
            Unload(true);
            loading = quit = false;
            routines.Clear();
        }

        internal static void Run(MonoBehaviour owner, IEnumerator steps) => Step(new Routine { owner = owner, steps = steps });
        static void Step(Routine r)
        {
            routines.Remove(r);
            if (!r.owner) return;
            Guard(() =>
            {
                if (!r.steps.MoveNext()) return;
                r.until = Time.time + (r.steps.Current is WaitForSeconds w ? w.seconds : 0);
                routines.Add(r);
            });
        }

        /// <summary>One frame: Start for new behaviours, Update, the coroutines that are due, LateUpdate.</summary>
        public static void Frame(float step)
        {
            Routine[] waiting = routines.ToArray();
            Time.deltaTime = step;
            Time.time += step;
            foreach (Behaviour b in Behaviours())
                if (b && b.isActiveAndEnabled && !b.started) { b.started = true; Send(b, "Start"); }
            Each("Update");
            foreach (Routine r in waiting)
                if (routines.Contains(r) && Time.time + 0.001f >= r.until) Step(r);
            Each("LateUpdate");
        }
        static void Each(string message)
        {
            foreach (Behaviour b in Behaviours())
                if (b && b.isActiveAndEnabled) Send(b, message);
        }

        /// <summary>The gaze pointer: an enter hits only an object active in the hierarchy with its collider
        /// enabled, or one on a Canvas; the first EventTrigger from it up its parents gets the event.</summary>
        public static void Point(GameObject target, EventTriggerType type)
        {
            Collider collider = target.GetComponent<Collider>();
            bool hit = target.activeInHierarchy && (collider != null ? collider.enabled : target.GetComponentInParent<Canvas>() != null);
            if (type == EventTriggerType.PointerEnter && !hit)
            {
                Say(target.name + " is not hit");
                return;
            }
            EventTrigger trigger = target.GetComponentInParent<EventTrigger>();
            if (trigger == null) return;
            foreach (EventTrigger.Entry entry in trigger.triggers.ToArray())
                if (entry.eventID == type) entry.callback.Invoke(new BaseEventData());
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        List<UnityAction> calls = new List<UnityAction>();
        public void AddListener(UnityAction call) => calls.Add(call);
        public void Invoke()
        {
            foreach (UnityAction call in calls.ToArray()) Engine.Guard(() => call());
        }
    }

    public class UnityEvent<T0>
    {
        List<UnityAction<T0>> calls = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) => calls.Add(call);
        public void Invoke(T0 arg0)
        {
            foreach (UnityAction<T0> call in calls.ToArray()) Engine.Guard(() => call(arg0));
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class BaseEventData { }
    /// <summary>
    /// Only two of Unity's event types exist here; Unity also has PointerDown, PointerUp,
    /// PointerClick, Drag and others.
    /// </summary>
    public enum EventTriggerType { PointerEnter, PointerExit }

    public class EventTrigger : MonoBehaviour
    {
        public class Entry
        {
            public EventTriggerType eventID;
            public Events.UnityEvent<BaseEventData> callback = new Events.UnityEvent<BaseEventData>();
        }
        public List<Entry> triggers = new List<Entry>();
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        string shown;
        public string text
        {
            get => shown;
            set { if (shown != value) Engine.Say($"{name}: \"{value}\""); shown = value; }
        }
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class Button : Behaviour
    {
        public Events.UnityEvent onClick = new Events.UnityEvent();
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>What the engine's scene files would be: the start registers a builder per scene.</summary>
        public static Dictionary<string, Action> builders = new Dictionary<string, Action>();

        /// <summary>
        /// Builds the scene before returning, so the old scene is gone and isDone is already true;
        /// Unity loads asynchronously over later frames. An unregistered name throws
        /// KeyNotFoundException here.
        /// </summary>
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            Engine.Unload(false);
            builders[sceneName]();
            Engine.loading = false;
            Engine.Say("scene " + sceneName + " loaded");
            Engine.Refresh();
            return new AsyncOperation();
        }
    }
}
