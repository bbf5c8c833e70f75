// Stand-in for the Unity engine, which can't run here: objects, the scene hierarchy and the
// script messages, with just the members the scripts call and the host's part needs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        public virtual string name { get; set; }

        static bool alive(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
        public static bool operator ==(Object a, Object b) => alive(a) || alive(b) ? ReferenceEquals(a, b) : true;
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => alive(o);
        public override bool Equals(object o) => o is Object u ? this == u : o == null && !alive(this);
        public override int GetHashCode() => base.GetHashCode();

        /// <summary>Copies a GameObject with its children and components into the scene.</summary>
        public static Object Instantiate(Object original)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            // Only a GameObject is cloned here, so a component throws on this cast, whereas Unity
            // clones the component's GameObject and returns the copied component.
            GameObject copy = ((GameObject)original).copy(null);
            copy.name = original.name + "(Clone)";
            Host.Print("Instantiate " + copy.name);
            return copy;
        }

        /// <summary>Removes a GameObject with its children, or a component; null does nothing.</summary>
        public static void Destroy(Object o)
        {
            if (o == null) return;
            Host.Print("Destroy " + o.name);
            // Removal happens at once here, for components and objects alike, while Unity delays
            // actual destruction until after the current Update loop.
            if (o is Component c)
            {
                c.gameObject.components.Remove(c);
                c.destroyed = true;
                return;
            }
            GameObject g = (GameObject)o;
            if (g.transform.parent == null) GameObject.scene.Remove(g);
            else g.transform.parent.children.Remove(g.transform);
            g.kill();
        }
    }

    public class GameObject : Object
    {
        /// <summary>The roots of the scene; prefab templates stay outside it.</summary>
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        bool active = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            scene.Add(this);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            // SetActive sends no OnEnable or OnDisable to the object's scripts in this stub,
            // unlike Unity.
            if (active != value) Host.Print(name + " SetActive " + value);
            active = value;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            // No Awake or OnEnable runs when a component is added here, while Unity calls both at
            // once on an active object.
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>Self first, then the children depth first; active objects only.</summary>
        public T GetComponentInChildren<T>() where T : class
        {
            if (!active) return null;
            T found = GetComponent<T>();
            for (int i = 0; found == null && i < transform.childCount; i++)
                found = transform.GetChild(i).gameObject.GetComponentInChildren<T>();
            return found;
        }

        /// <summary>The first active object of that name in the scene.</summary>
        public static GameObject Find(string name) => scene.Select(g => g.find(name)).FirstOrDefault(g => g != null);

        GameObject find(string wanted)
        {
            if (!active) return null;
            if (name == wanted) return this;
            for (int i = 0; i < transform.childCount; i++)
            {
                GameObject g = transform.GetChild(i).gameObject.find(wanted);
                if (g != null) return g;
            }
            return null;
        }

        /// <summary>Calls the method on every script of this object; prints when none has it.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            bool received = false;
            foreach (MonoBehaviour m in components.OfType<MonoBehaviour>().ToList())
                received |= m.call(methodName, value);
            if (!received) Host.Print("SendMessage " + methodName + " has no receiver!");
        }

        internal GameObject copy(Transform parent)
        {
            GameObject g = new GameObject(name) { active = active };
            g.transform.parent = parent;
            g.transform.localPosition = transform.localPosition;
            g.transform.localEulerAngles = transform.localEulerAngles;
            // Each copied component is a fresh instance that keeps only its enabled flag, and
            // scale is not copied, whereas Unity copies serialized field values and scale.
            foreach (Component c in components.Where(c => !(c is Transform)))
            {
                Component n = g.AddComponent(c.GetType());
                if (c is Behaviour b) ((Behaviour)n).on = b.on;
            }
            for (int i = 0; i < transform.childCount; i++) transform.GetChild(i).gameObject.copy(g.transform);
            return g;
        }

        internal void kill()
        {
            destroyed = true;
            foreach (Component c in components) c.destroyed = true;
            foreach (Transform t in transform.children) t.gameObject.kill();
        }

        /// <summary>Every object of the scene under its active parents, for the frame loop.</summary>
        internal IEnumerable<GameObject> activeTree()
        {
            if (!active) yield break;
            yield return this;
            foreach (Transform t in transform.children.ToList())
                foreach (GameObject g in t.gameObject.activeTree()) yield return g;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() where T : class => gameObject.GetComponentInChildren<T>();
    }

    public class Behaviour : Component
    {
        internal bool on = true;

        public bool enabled
        {
            get => on;
            set
            {
                if (on == value) return;
                on = value;
                switched();
            }
        }

        internal virtual void switched() { }
    }

    /// <summary>
    /// Messages go by reflection, private ones too. OnEnable runs when a component is enabled on an
    /// active object, OnDisable only after an OnEnable; a component added or saved disabled has had
    /// neither.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool started, live;

        internal override void switched()
        {
            if (on && gameObject.activeInHierarchy)
            {
                live = true;
                call("OnEnable");
            }
            else if (!on && live)
            {
                live = false;
                call("OnDisable");
            }
        }

        public void StartCoroutine(IEnumerator routine) => Host.startCoroutine(this, routine);

        /// <summary>Runs the named method if this script has it; an IEnumerator result runs as a coroutine.</summary>
        internal bool call(string method, object value = null)
        {
            MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null) return false;
            Host.Safe(() =>
            {
                object result = m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
                if (result is IEnumerator routine) StartCoroutine(routine);
            });
            return true;
        }
    }

    public class Transform : Component
    {
        Transform up;
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 scale = new Vector3(1, 1, 1);
        public Vector3 localPosition;
        public Vector3 localEulerAngles;

        public Vector3 localScale
        {
            get => scale;
            set
            {
                scale = value;
                Host.Print(name + " localScale " + value);
            }
        }

        public Vector3 position
        {
            // Parents add only their position here, while Unity also applies their rotation and
            // scale.
            get => up == null ? localPosition : up.position + localPosition;
            set => localPosition = up == null ? value : value - up.position;
        }

        /// <summary>Setting it keeps the world position.</summary>
        public Transform parent
        {
            get => up;
            set
            {
                Vector3 world = position;
                if (up == null) GameObject.scene.Remove(gameObject);
                else up.children.Remove(this);
                up = value;
                if (up == null) GameObject.scene.Add(gameObject);
                else up.children.Add(this);
                position = world;
            }
        }

        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        /// <summary>
        /// The components print unformatted here, while Unity prints two decimals each.
        /// </summary>
        public override string ToString() => "(" + x + ", " + y + ", " + z + ")";
    }
}
