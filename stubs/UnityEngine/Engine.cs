// Stand-in of the Unity engine: the frame loop, scene loading, messages, coroutines, Invoke, and the
// mouse and trigger input that the host and the tests pass on. Not part of Unity's API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 1f / 60;

        /// <summary>When set, each logged line is printed as well.</summary>
        public static bool Echo;
        public static readonly List<string> Log = new List<string>();

        internal static List<GameObject> objects = new List<GameObject>();
        internal static double now;
        internal static int? pendingScene;

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public double wake;
        }

        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<(MonoBehaviour owner, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        static readonly List<(GameObject a, GameObject b)> contacts = new List<(GameObject, GameObject)>();
        static bool pressed, released;
        static GameObject mouseTarget;

        /// <summary>Build index and name of the scene loaded last.</summary>
        public static (int index, string name) Scene { get; private set; }

        /// <summary>Back to an empty world at time 0, with no saved keys.</summary>
        public static void Reset()
        {
            Clear();
            Log.Clear();
            PlayerPrefs.DeleteAll();
            now = 0;
            pressed = released = Input.down = Input.held = false;
        }

        /// <summary>No objects, and nothing pending that a scene's scripts left behind.</summary>
        static void Clear()
        {
            objects = new List<GameObject>();
            routines.Clear();
            invokes.Clear();
            contacts.Clear();
            pendingScene = null;
            mouseTarget = null;
        }

        internal static void Write(string line)
        {
            Log.Add(line);
            if (Echo) Console.WriteLine(line);
        }

        /// <summary>The object of that name, active or not, without making a placeholder.</summary>
        public static GameObject Named(string name) => objects.FirstOrDefault(o => o.name == name && !o.destroyed);

        /// <summary>The first script of that type name in the scene.</summary>
        public static MonoBehaviour Script(string typeName) =>
            objects.Where(o => !o.destroyed).SelectMany(o => o.GetComponents<MonoBehaviour>())
                .FirstOrDefault(s => s.GetType().Name == typeName);

        public static void Wait(float seconds)
        {
            for (int i = (int)Math.Round(seconds / FrameTime); i > 0; i--) Frame();
        }

        /// <summary>Presses the mouse on an object, or at a world point with no object.</summary>
        public static void MouseDown(GameObject target) => Press(target, target.transform.position);

        public static void MouseDown(Vector3 world) => Press(null, world);

        static void Press(GameObject target, Vector3 world)
        {
            mouseTarget = target;
            Input.mousePosition = Camera.main.WorldToScreenPoint(world);
            pressed = true;
            Frame();
        }

        public static void MouseMove(Vector3 world)
        {
            Input.mousePosition = Camera.main.WorldToScreenPoint(world);
            Frame();
        }

        public static void MouseUp()
        {
            released = true;
            Frame();
        }

        public static void Click(GameObject target)
        {
            MouseDown(target);
            MouseUp();
        }

        /// <summary>A trigger contact between two objects.</summary>
        public static void Touch(GameObject a, GameObject b)
        {
            contacts.Add((a, b));
            Frame();
        }

        /// <summary>
        /// One frame: a pending scene load, Start of new scripts, trigger contacts, the mouse,
        /// Update (tweens included), then the coroutines and Invokes that are due.
        /// </summary>
        public static void Frame()
        {
            now += FrameTime;
            Input.down = false;
            if (pendingScene is int index) Load(index);

            // Only Start is called here. Unity also calls Awake and OnEnable when a scene loads or
            // a component is added, before Start, but this stub never sends either.
            foreach (var s in Live().Where(s => !s.started).ToList())
            {
                s.started = true;
                if (Call(s, "Start") is IEnumerator steps) StartCoroutine(s, steps);
            }

            var touching = contacts.ToList();
            contacts.Clear();
            foreach (var (a, b) in touching)
            {
                var ca = a.GetComponents<Collider>().FirstOrDefault();
                var cb = b.GetComponents<Collider>().FirstOrDefault();
                // Any two enabled Colliders on active objects get OnTriggerEnter both ways. Unity
                // sends OnTriggerEnter only when one of the two colliders is a trigger and one of
                // the objects has a Rigidbody.
                if (ca == null || cb == null || !ca.enabled || !cb.enabled || !a.activeSelf || !b.activeSelf) continue;
                Send(a, "OnTriggerEnter", cb);
                Send(b, "OnTriggerEnter", ca);
            }

            MouseEvents();

            foreach (var s in Live().Where(s => s.started).ToList())
                if (!s.destroyed && s.enabled) Call(s, "Update");

            foreach (var r in routines.ToList())
            {
                if (r.owner.destroyed || !r.owner.gameObject.activeSelf) routines.Remove(r);
                else if (now >= r.wake - 1e-6) Step(r);
            }

            foreach (var i in invokes.Where(i => now >= i.due - 1e-6).ToList())
            {
                invokes.Remove(i);
                if (!i.owner.destroyed) Call(i.owner, i.method);
            }
        }

        static void MouseEvents()
        {
            // The target is the object passed to MouseDown, whatever the pointer position. Unity
            // instead casts a ray from the camera through the pointer and picks the nearest
            // collider it hits.
            bool reaches = mouseTarget != null && !mouseTarget.destroyed && mouseTarget.activeSelf &&
                (mouseTarget.GetComponents<Collider>().Any(c => c.enabled) ||
                 mouseTarget.GetComponents<PolygonCollider2D>().Any(c => c.enabled));
            if (pressed)
            {
                pressed = false;
                Input.down = Input.held = true;
                if (reaches) Send(mouseTarget, "OnMouseDown");
            }
            else if (Input.held && reaches) Send(mouseTarget, "OnMouseDrag");
            if (released)
            {
                released = Input.held = false;
                if (reaches) Send(mouseTarget, "OnMouseUp");
                mouseTarget = null;
            }
        }

        static IEnumerable<MonoBehaviour> Live() =>
            objects.Where(o => !o.destroyed && o.activeSelf).SelectMany(o => o.GetComponents<MonoBehaviour>())
                .Where(s => s.enabled);

        static void Load(int index)
        {
            // Every object is destroyed on a load. Unlike Unity, this stub has no way to keep an
            // object with DontDestroyOnLoad.
            foreach (var o in objects) Object.Destroy(o);
            Clear();
            var camera = new GameObject("Main Camera");
            camera.transform.position = new Vector3(0, 0, -10);
            Camera.main = camera.AddComponent<Camera>();
            Scenes.Build(index);
            Scenes.Fill();
            Scene = (index, Scenes.list[index].name);
            Write("scene " + index + " " + Scene.name);
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps) =>
            Step(new Routine { owner = owner, steps = steps });

        static void Step(Routine r)
        {
            routines.Remove(r);
            if (!r.steps.MoveNext()) return;
            r.wake = now + (r.steps.Current is WaitForSeconds w ? w.seconds : FrameTime / 2);
            routines.Add(r);
        }

        internal static void Invoke(MonoBehaviour owner, string method, float time) => invokes.Add((owner, method, now + time));

        /// <summary>Calls the message on each script of the object that has it.</summary>
        internal static void Send(GameObject go, string method, params object[] args)
        {
            foreach (var s in go.GetComponents<MonoBehaviour>())
                if (Method(s.GetType(), method) != null) Call(s, method, args);
        }

        /// <summary>Calls a message on a script by name, whatever its access.</summary>
        internal static object Call(MonoBehaviour script, string method, params object[] args)
        {
            var m = Method(script.GetType(), method);
            if (m == null) return null;
            try
            {
                return m.Invoke(script, m.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        static MethodInfo Method(Type type, string name)
        {
            for (var t = type; t != null; t = t.BaseType)
            {
                var m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name);
                if (m != null) return m;
            }
            return null;
        }
    }
}
