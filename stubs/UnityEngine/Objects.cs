// Stand-in of the Unity engine: the object model (Object, GameObject, Component, Transform, Behaviour,
// MonoBehaviour). Only what the game's scripts call, plus what the host and the tests need.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public override string ToString() => name + " (" + GetType().FullName + ")";

        /// <summary>Removes an object or a component for good.</summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go)
            {
                go.destroyed = true;
                foreach (var c in go.components.ToList()) Destroy(c);
            }
            else if (obj is Component c)
            {
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.objects.Add(this);
        }

        public Transform transform { get; }
        public string tag { get; set; } = "Untagged";
        public bool activeSelf => active;

        public void SetActive(bool value) => active = value;

        /// <summary>
        /// The active object of that name. Scene art is not written, so a name that the scene holds
        /// nowhere gets a blank placeholder; an object that exists but is inactive is not found.
        /// </summary>
        public static GameObject Find(string name)
        {
            var known = Engine.objects.Where(o => o.name == name).ToList();
            if (known.Count == 0) return new GameObject(name);
            return known.FirstOrDefault(o => !o.destroyed && o.active);
        }

        /// <summary>
        /// A built-in component is added on first ask, as the art would hold it; a script that the
        /// object lacks gives null.
        /// </summary>
        public T GetComponent<T>() where T : Component
        {
            var found = components.OfType<T>().FirstOrDefault();
            if (found == null && !typeof(MonoBehaviour).IsAssignableFrom(typeof(T)))
                found = AddComponent<T>();
            return found;
        }

        public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        internal Component AddComponent(Type type)
        {
            foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (!components.Any(need.type.IsInstanceOfType)) AddComponent(need.type);
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            c.Added();
            return c;
        }

        public void SendMessage(string methodName) => Engine.Send(this, methodName);
    }

    public class Component : Object
    {
        internal bool destroyed;
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        internal virtual void Added() { }
    }

    public class Transform : Component
    {
        Vector3 angles;
        public Vector3 position { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;
        public Transform parent { get; set; }

        /// <summary>Kept between 0 and 360 degrees, as Unity reads them back.</summary>
        public Vector3 eulerAngles
        {
            get => angles;
            set => angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z));
        }

        /// <summary>The local x axis; the 2D scenes only turn about z.</summary>
        public Vector3 right
        {
            get
            {
                double r = angles.z * Math.PI / 180;
                return new Vector3((float)Math.Cos(r), (float)Math.Sin(r), 0);
            }
        }

        static float Wrap(float a)
        {
            a %= 360f;
            return a < 0 ? a + 360f : a;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

        public void StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Engine.Call(this, methodName));

        public void Invoke(string methodName, float time) => Engine.Invoke(this, methodName, time);

        public static void print(object message) => Debug.Log(message);
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public readonly Type type;
        public RequireComponent(Type type) => this.type = type;
    }

    public class WaitForSeconds
    {
        public readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }
}
