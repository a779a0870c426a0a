// Stand-in for the Unity engine: objects, components and their lifecycle messages.
// Only what the game's scripts call, plus what a host needs to drive them (see Host.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // A destroyed object compares equal to null, as in Unity.
        public static bool operator ==(Object a, Object b)
        {
            bool an = a is null || a.destroyed, bn = b is null || b.destroyed;
            return an || bn ? an && bn : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return o != null; }
        public override bool Equals(object o) { return o is Object u ? this == u : o == null && destroyed; }
        public override int GetHashCode() { return base.GetHashCode(); }

        public static void Destroy(Object obj) { if (obj is object) Host.destroyQueue.Add(obj); }
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            // Here the whole hierarchy of the target's root is kept. Unity keeps only root
            // objects, and warns when given a child.
            Host.roots.Remove(go.transform.root.gameObject);
            Host.keep.Add(go.transform.root.gameObject);
        }

        public static T Instantiate<T>(T original) where T : Object { return Host.Clone(original, null, true); }
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object
        {
            return Host.Clone(original, parent, worldPositionStays);
        }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return Host.Clone(original, null, true, position, rotation);
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;
        public string tag = "Untagged";
        public Transform transform { get; private set; }

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            // Every new object gets a RectTransform in this stub. Unity gives a new GameObject a
            // plain Transform.
            transform = new RectTransform();
            transform.Attach(this);
            components.Add(transform);
            Host.roots.Add(this);
        }

        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public void SetActive(bool value)
        {
            if (active == value) return;
            var was = transform.Walk().ToDictionary(t => t, t => t.gameObject.activeInHierarchy);
            active = value;
            foreach (var pair in was)
            {
                if (pair.Key.gameObject.activeInHierarchy != pair.Value)
                    Host.ActiveChanged(pair.Key.gameObject, pair.Value == false);
            }
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
        public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }
        public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
        public T GetComponentInChildren<T>()
        {
            return transform.Walk().Where(t => t.gameObject.activeInHierarchy)
                .Select(t => t.gameObject.GetComponent<T>()).FirstOrDefault(c => c != null);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (GetComponent(req.type) == null) AddComponent(req.type);
            }
            var c = (Component)Activator.CreateInstance(type, true);
            c.Attach(this);
            components.Add(c);
            Host.Added(c);
            return c;
        }

        public static GameObject Find(string name)
        {
            return Host.SceneObjects().FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; private set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

        internal void Attach(GameObject go) { gameObject = go; name = go.name; }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
    }

    public class Behaviour : Component
    {
        bool _enabled = true;
        internal bool awoken, started;
        public bool enabled
        {
            get { return _enabled; }
            set
            {
                if (_enabled == value) return;
                _enabled = value;
                if (awoken && gameObject.activeInHierarchy) Host.Send(this, value ? "OnEnable" : "OnDisable");
            }
        }
        public bool isActiveAndEnabled { get { return _enabled && gameObject.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(System.Collections.IEnumerator routine) { return Host.StartCoroutine(this, routine); }
    }

    public class Transform : Component
    {
        Transform _parent;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Vector3 eulerAngles;

        public Transform parent { get { return _parent; } set { SetParent(value, true); } }
        public Transform root { get { return _parent == null ? this : _parent.root; } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }

        // Positions add up the parents' offsets; rotation and scale of parents are not applied.
        public Vector3 position
        {
            get { return _parent == null ? localPosition : _parent.position + localPosition; }
            set { localPosition = _parent == null ? value : value - _parent.position; }
        }
        public Quaternion rotation { get { return Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z); } set { eulerAngles = value.eulerAngles; } }

        /// <summary>
        /// Angles are simply added here. Unity applies the turn as a rotation in local space.
        /// </summary>
        public void Rotate(Vector3 euler) { eulerAngles += euler; }
        public void Rotate(float x, float y, float z) { eulerAngles += new Vector3(x, y, z); }

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 world = position;
            bool wasActive = gameObject.activeInHierarchy;
            _parent?.children.Remove(this);
            if (_parent == null) Host.roots.Remove(gameObject);
            _parent = newParent;
            if (newParent == null) Host.roots.Add(gameObject); else newParent.children.Add(this);
            if (worldPositionStays) position = world;
            if (gameObject.activeInHierarchy != wasActive)
                foreach (var t in Walk()) Host.ActiveChanged(t.gameObject, !wasActive);
        }

        internal IEnumerable<Transform> Walk()
        {
            yield return this;
            foreach (var c in children.ToList())
                foreach (var t in c.Walk()) yield return t;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
        public Vector2 sizeDelta;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public Type type;
        public RequireComponent(Type type) { this.type = type; }
    }

    public static class Debug
    {
        /// <summary>
        /// Log drops its message in this stub, unlike Unity, which prints it. Only LogError writes,
        /// to standard error.
        /// </summary>
        public static void Log(object message) { }
        public static void LogError(object message) { Console.Error.WriteLine(message); }
    }

    public static class Time
    {
        /// <summary>
        /// A fixed, settable step of 1/30 second here. Unity measures deltaTime each frame and
        /// makes it read-only.
        /// </summary>
        public static float deltaTime = 1f / 30f;
        public static float time { get; internal set; }
    }

    public static class Input
    {
        internal static GameObject over;
        internal static bool down, held;
        /// <summary>
        /// Only button 0 is ever pressed here. Unity also reports buttons 1 and 2.
        /// </summary>
        public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
        public static bool GetMouseButton(int button) { return button == 0 && held; }
    }

    public static class Random
    {
        static readonly System.Random rng = new System.Random();
        public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }
        /// <summary>
        /// max is never returned here because NextDouble stays below 1. Unity's float Range can
        /// return max.
        /// </summary>
        public static float Range(float min, float max) { return min + (float)rng.NextDouble() * (max - min); }
    }

    public static class Mathf
    {
        public const float PI = (float)Math.PI;
        public static float Abs(float f) { return Math.Abs(f); }
        public static float Clamp(float v, float min, float max) { return v < min ? min : v > max ? max : v; }
        public static int Clamp(int v, int min, int max) { return v < min ? min : v > max ? max : v; }
        public static float Clamp01(float v) { return Clamp(v, 0f, 1f); }
        public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }
        public static float Sin(float f) { return (float)Math.Sin(f); }
    }
}
