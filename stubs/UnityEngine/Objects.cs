// Plain stand-in for Unity's UnityEngine, the engine, which is not on these machines: its objects,
// components and the behaviours' messages, run by Host's player loop. Only what the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get => objectName; set => objectName = value; }

        public static implicit operator bool(Object o) => o is not null && !o.destroyed;

        // Takes effect at the end of the frame, as in the engine.
        public static void Destroy(Object obj)
        {
            if (obj) Host.pendingDestroy.Add(obj);
        }

        // The clone is a new object named "name(Clone)" at the position.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
            // Unlike Unity, which copies the original's components and children and applies the
            // rotation, this stub makes a bare object with only a Transform and ignores the
            // rotation.
            var clone = new GameObject(original.name + "(Clone)");
            clone.transform.position = position;
            // Unity returns the clone's copy of the given component's type; here any component
            // original gives the clone's Transform.
            return original is Component ? clone.transform : clone;
        }

        internal virtual void DestroyNow() => destroyed = true;
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;
        public string tag = "Untagged";
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            Host.objects.Add(this);
            transform = (Transform)AddComponent(typeof(Transform));
        }

        public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Unity's Find also takes a path with slashes through the hierarchy; this stub only
        /// matches the exact name.
        /// </summary>
        public static GameObject Find(string name) => Host.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        // This object and all below it, in the hierarchy's order.
        internal IEnumerable<GameObject> Tree() => transform.children.SelectMany(c => c.gameObject.Tree()).Prepend(this);

        public void SetActive(bool value)
        {
            active = value;
            foreach (var b in Tree().SelectMany(g => g.components).OfType<MonoBehaviour>().ToArray()) b.Refresh();
        }

        public Component AddComponent(System.Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (!GetComponent(r.type)) AddComponent(r.type);
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            (c as MonoBehaviour)?.Refresh();
            return c;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component GetComponent(System.Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));

        internal override void DestroyNow()
        {
            foreach (var child in transform.children.ToArray()) child.gameObject.DestroyNow();
            foreach (var c in components.ToArray()) c.DestroyNow();
            transform.parent = null;
            Host.objects.Remove(this);
            destroyed = true;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public Component GetComponent(System.Type type) => gameObject.GetComponent(type);

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T[] GetComponentsInChildren<T>() => gameObject.Tree().Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().ToArray();

        internal override void DestroyNow()
        {
            (this as MonoBehaviour)?.Vanish();
            gameObject.components.Remove(this);
            destroyed = true;
        }
    }

    public class Behaviour : Component
    {
        bool on = true;

        public bool enabled
        {
            get => on;
            set { on = value; (this as MonoBehaviour)?.Refresh(); }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, live, started;

        public Coroutine StartCoroutine(IEnumerator routine) => Host.StartRoutine(this, routine);

        public void StopAllCoroutines() => Host.StopCoroutines(this);

        public static void print(object message) => Console.WriteLine(message);

        // Sends Awake on the first activation, then OnEnable or OnDisable where the behaviour's
        // state (enabled on an active object) changed; deactivation ends its coroutines.
        internal void Refresh()
        {
            if (destroyed) return;
            bool activeObject = gameObject.activeInHierarchy;
            if (!activeObject) Host.StopCoroutines(this);
            else if (!awoken)
            {
                awoken = true;
                Host.Send(this, "Awake");
            }
            bool now = activeObject && enabled;
            if (now == live) return;
            live = now;
            Host.Send(this, now ? "OnEnable" : "OnDisable");
        }

        internal void Vanish()
        {
            if (live) Host.Send(this, "OnDisable");
            live = false;
            if (awoken) Host.Send(this, "OnDestroy");
            Host.StopCoroutines(this);
        }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        // Only the rotation about z, in degrees, as Rotate adds it up.
        public Vector3 eulerAngles;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        /// <summary>
        /// Unity turns about all three axes and keeps eulerAngles within 0 to 360; this stub drops
        /// x and y and never wraps z, so z can pass 360 or go below 0.
        /// </summary>
        public void Rotate(Vector3 eulers) => eulerAngles.z += eulers.z;

        public void Translate(Vector3 translation) => position += translation;
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal double resumeAt;
        internal int frame;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        internal readonly System.Type type;

        public RequireComponent(System.Type requiredComponent) => type = requiredComponent;
    }
}
