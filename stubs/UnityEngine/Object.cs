// Plain stand-in for the Unity engine: Object, GameObject, Component, MonoBehaviour and Transform,
// with the behaviour the game's scripts rely on (fake null, deferred Destroy, Instantiate copies).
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
        string objectName;

        public string name
        {
            get { return this is Component c ? c.gameObject.name : objectName; }
            set { if (this is Component c) c.gameObject.name = value; else objectName = value; }
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static implicit operator bool(Object o) { return o != null; }

        public override bool Equals(object o) { return ReferenceEquals(this, o); }

        public override int GetHashCode() { return base.GetHashCode(); }

        public override string ToString() { return name; }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }

        public static void Destroy(Object obj, float t)
        {
            if (obj == null) return;
            Engine.destroys.Add((obj, t > 0 ? Engine.time + t : double.NegativeInfinity));
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            // Only a GameObject can be copied here, and any other Object throws. Unity also clones
            // a component together with its GameObject and returns the copied component.
            if (original is not GameObject source) throw new ArgumentException("The Object you want to instantiate is null.");
            var map = new Dictionary<Object, Object>();
            GameObject copy = Engine.Copy(source, map);
            copy.name = source.name + "(Clone)";
            // The rotation argument is ignored here, unlike Unity, which sets it on the copy.
            copy.transform.position = position;
            foreach (var c in map.Values.OfType<MonoBehaviour>())
                foreach (var f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                    if (f.GetValue(c) is Object o && map.TryGetValue(o, out var mapped)) f.SetValue(c, mapped);
            Engine.Wake(copy);
            return copy as T;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, inScene;

        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }
        public Transform transform { get; }
        public GameObject gameObject => this;

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool addToScene)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            if (addToScene) { inScene = true; Engine.scene.Add(this); }
        }

        internal void Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
        }

        public bool activeSelf => active;

        public bool activeInHierarchy => active && (transform.parentTransform == null || transform.parentTransform.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            if (value) Engine.Wake(this);
            else Engine.routines.RemoveAll(r => r.owner.gameObject == this || r.owner.transform.IsChildOf(transform));
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        public Component GetComponent(string type) { return components.FirstOrDefault(c => c.GetType().Name == type); }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T();
            Attach(c);
            if (inScene && !Engine.building && activeInHierarchy) Engine.Awake(c);
            return c;
        }

        public void SendMessage(string methodName, object value)
        {
            if (!activeInHierarchy) return;
            foreach (var mb in components.OfType<MonoBehaviour>().ToList())
                Engine.Call(mb, methodName, value);
        }

        public static GameObject Find(string name)
        {
            // Only whole names are matched. Unity's Find also takes a path with slashes through
            // the hierarchy.
            return Engine.scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }

        public static GameObject FindWithTag(string tag)
        {
            return Engine.scene.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.scene.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
        }
    }

    public class Component : Object
    {
        internal bool awoken, started;

        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

        // A copy of this component for a copied object; Instantiate uses it.
        internal virtual Component CopyFor(GameObject owner)
        {
            var c = (Component)MemberwiseClone();
            c.awoken = c.started = c.destroyed = false;
            return c;
        }
    }

    public class MonoBehaviour : Component
    {
        // Unity copies a script's public (serialized) fields; the others start at their initial values.
        internal override Component CopyFor(GameObject owner)
        {
            var c = (Component)Activator.CreateInstance(GetType());
            foreach (var f in GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                f.SetValue(c, f.GetValue(this));
            return c;
        }

        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add(new Engine.Invocation { owner = this, method = methodName, due = Engine.time + time });
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.invokes.Add(new Engine.Invocation { owner = this, method = methodName, due = Engine.time + time, rate = repeatRate });
        }

        public void CancelInvoke(string methodName)
        {
            Engine.invokes.RemoveAll(i => i.owner == this && i.method == methodName);
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine((IEnumerator)Engine.Call(this, methodName, null));
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var r = new Engine.Routine { owner = this };
            r.stack.Push(routine);
            Engine.routines.Add(r);
            Engine.Step(r);
            return new Coroutine();
        }
    }

    public sealed class Transform : Component
    {
        internal Vector3 local;
        internal Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 position
        {
            // Positions are plain offsets from the parent, with none of the parent rotation or
            // scale that Unity applies.
            get { return parentTransform == null ? local : parentTransform.position + local; }
            set { local = parentTransform == null ? value : value - parentTransform.position; }
        }

        public Transform parent => parentTransform;

        /// <summary>
        /// Always (0, 0, 1) here, whatever the rotation, unlike Unity, where it turns with the
        /// transform.
        /// </summary>
        public Vector3 forward => new Vector3(0, 0, 1);

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            Vector3 world = position;
            parentTransform?.children.Remove(this);
            parentTransform = parent;
            parent?.children.Add(this);
            if (worldPositionStays) position = world;
        }

        public void Translate(float x, float y, float z) { position = position + new Vector3(x, y, z); }

        internal bool IsChildOf(Transform t)
        {
            for (var p = parentTransform; p != null; p = p.parentTransform) if (p == t) return true;
            return false;
        }
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
