// Stand-in for the Unity engine (UnityEngine): objects, components, scripts and the frame loop.
// Only the members that the game's scripts, host/ and the tests call; the host steps the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // As in the engine, a destroyed object equals null.
        public static bool operator ==(Object a, Object b) => ReferenceEquals(Alive(a), Alive(b));
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => other == null ? destroyed : other is Object o && this == o;
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name;
        static Object Alive(Object o) => (object)o == null || o.destroyed ? null : o;

        internal Object Copy() => (Object)MemberwiseClone();

        /// <summary>
        /// Only a GameObject can be instantiated here, since the cast throws for anything else, and
        /// the clone's scripts get Awake but never OnEnable, which Unity would also call.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) =>
            Engine.Instantiate((GameObject)original, position, rotation);

        /// <summary>
        /// Destroying a component removes its whole GameObject at the end of the frame here, while
        /// Unity's Destroy on a component removes only that component.
        /// </summary>
        public static void Destroy(Object obj) => Engine.doomed.Add(((obj as Component)?.gameObject) ?? (GameObject)obj);
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public int layer;
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene;

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            this.inScene = inScene;
            if (inScene) Engine.scene.Add(this);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            Attach(c);
            return c;
        }

        internal void Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            if (inScene) (c as MonoBehaviour)?.Call("Awake", null);
        }

        public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

        public void SendMessage(string methodName) => Send(methodName, null);
        public void SendMessage(string methodName, object value) => Send(methodName, new[] { value });

        void Send(string methodName, object[] args)
        {
            bool heard = false;
            foreach (var c in components.ToArray())
                if (c is MonoBehaviour b && b.Call(methodName, args) != null) heard = true;
            if (!heard) Debug.Log("SendMessage " + methodName + " has no receiver!");
        }

        /// <summary>
        /// A tag that no object carries gives null here, while Unity throws for a tag that the
        /// project does not define.
        /// </summary>
        public static GameObject FindWithTag(string tag) => Engine.scene.Find(g => g.tag == tag);
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public Renderer renderer => GetComponent<Renderer>();
        public Collider collider => GetComponent<Collider>();
        public Light light => GetComponent<Light>();
        public AudioSource audio => GetComponent<AudioSource>();

        public Component GetComponent(Type type) => gameObject.GetComponent(type);
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        public void SendMessage(string methodName) => gameObject.SendMessage(methodName);
        public void SendMessage(string methodName, object value) => gameObject.SendMessage(methodName, value);

        internal virtual Component Clone() => (Component)Copy();
    }

    public sealed class Transform : Component
    {
        public Vector3 position;
        public Vector3 eulerAngles;
        public Quaternion rotation { get => new Quaternion { euler = eulerAngles }; set => eulerAngles = value.euler; }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        internal List<Coroutine> routines = new List<Coroutine>();
        internal List<Invocation> invokes = new List<Invocation>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public static void print(object message) => Debug.Log(message);

        public Coroutine StartCoroutine(IEnumerator routine) => new Coroutine(this, routine);
        public Coroutine StartCoroutine_Auto(IEnumerator routine) => new Coroutine(this, routine);
        public Coroutine StartCoroutine(string methodName) => Call(methodName, null);

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            invokes.Add(new Invocation { method = methodName, next = Time.time + time, rate = repeatRate });

        public void CancelInvoke(string methodName) => invokes.RemoveAll(i => i.method == methodName);

        // Calls the script's method of that name, as the engine does; a method that returns
        // IEnumerator runs as a coroutine. Null when the script has no such method.
        internal Coroutine Call(string methodName, object[] args)
        {
            var type = GetType();
            if (!methods.TryGetValue((type, methodName), out var m))
                methods[(type, methodName)] = m = Array.Find(type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic),
                    x => x.Name == methodName && x.DeclaringType != typeof(object));
            if (m == null) return null;
            var result = m.Invoke(this, m.GetParameters().Length == 0 ? null : args);
            return new Coroutine(this, result as IEnumerator);
        }

        internal override Component Clone()
        {
            var b = (MonoBehaviour)base.Clone();
            b.started = false;
            b.routines = new List<Coroutine>();
            b.invokes = new List<Invocation>();
            return b;
        }
    }

    internal class Invocation
    {
        public string method;
        public float next, rate;
    }

    public sealed class Coroutine
    {
        readonly IEnumerator routine;
        object waitFor;
        float until;
        internal bool done;

        // Runs at once up to the first yield; the owner resumes it in the frames after.
        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.routine = routine;
            done = routine == null;
            if (done) return;
            Resume();
            if (!done) owner.routines.Add(this);
        }

        internal void Step()
        {
            // Yields other than WaitForSeconds and an unfinished Coroutine resume on the next
            // frame, so WaitForEndOfFrame waits one frame longer than in Unity, where it resumes
            // at the end of the same frame.
            bool due = waitFor is WaitForSeconds ? Time.time >= until : !(waitFor is Coroutine c) || c.done;
            if (due) Resume();
        }

        void Resume()
        {
            do
            {
                if (!routine.MoveNext()) { done = true; return; }
                waitFor = routine.Current;
                if (waitFor is WaitForSeconds w) until = Time.time + w.seconds;
            } while (waitFor is Coroutine c && c.done);
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    // The engine's part that the host drives: the scene, one frame at a time, the taps and what was shown.
    public static class Engine
    {
        public static List<GameObject> scene = new List<GameObject>();
        public static List<string> log = new List<string>();
        public static List<Drawn> gui = new List<Drawn>();
        public static bool quit;
        internal static List<GameObject> doomed = new List<GameObject>();
        internal static Vector2? tap;
        internal static string typed;

        public struct Drawn
        {
            public string kind, text;
            public Rect rect;
            public Color color;
        }

        // An object built but kept out of the scene until instantiated.
        public static GameObject Prefab(string name) => new GameObject(name, false);

        // A touch at a screen point in GUI coordinates (origin top-left), for the next frame.
        public static void Tap(float x, float y) => tap = new Vector2(x, y);

        // Text typed into the GUI text field in the next frame.
        public static void Type(string text) => typed = text;

        internal static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var go = new GameObject(original.name + "(Clone)") { tag = original.tag, layer = original.layer };
            go.transform.position = position;
            go.transform.rotation = rotation;
            foreach (var c in original.components)
                if (!(c is Transform)) go.Attach(c.Clone());
            return go;
        }

        public static void Step()
        {
            Time.time += Time.deltaTime;
            var scripts = Scripts();
            // Start runs in its first frame for every script in the scene, including disabled
            // ones; Unity calls Start only once a script is enabled.
            scripts.ForEach(Begin);
            foreach (var b in scripts)
                if (b.enabled) b.Call("Update", null);
            foreach (var b in scripts)
            {
                foreach (var i in b.invokes.ToArray())
                    while (b.invokes.Contains(i) && i.next <= Time.time)
                    {
                        i.next += i.rate;
                        b.Call(i.method, null);
                    }
                foreach (var c in b.routines.ToArray()) c.Step();
                b.routines.RemoveAll(c => c.done);
            }
            // As the engine's GUI events: an input pass that sees the tap, then the repaint pass that is recorded.
            for (int pass = 0; pass < 2; pass++)
            {
                gui.Clear();
                foreach (var b in Scripts())
                    if (b.enabled) { Begin(b); b.Call("OnGUI", null); }
                tap = null;
                typed = null;
            }
            // Destroyed objects leave the scene with no OnDisable or OnDestroy call, which Unity
            // would make on their scripts.
            foreach (var go in doomed)
            {
                scene.Remove(go);
                go.destroyed = true;
                go.components.ForEach(c => c.destroyed = true);
            }
            doomed.Clear();
        }

        static List<MonoBehaviour> Scripts()
        {
            var list = new List<MonoBehaviour>();
            foreach (var go in scene.ToArray())
                foreach (var c in go.components)
                    if (c is MonoBehaviour b) list.Add(b);
            return list;
        }

        static void Begin(MonoBehaviour b)
        {
            if (b.started) return;
            b.started = true;
            b.Call("Start", null);
        }

        internal static bool Tapped(Rect r) =>
            tap is Vector2 p && p.x >= r.x && p.x < r.x + r.width && p.y >= r.y && p.y < r.y + r.height;
    }
}
