// Stand-in for the Unity engine: the object tree (Object, GameObject, Component, Transform, MonoBehaviour).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
        internal bool destroyed;

        public static implicit operator bool(Object o) => o != null && !o.destroyed;

        internal Object Copy() => (Object)MemberwiseClone();

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) =>
            Engine.Instantiate(original, position, rotation, null);

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation, Transform parent) =>
            Engine.Instantiate(original, position, rotation, parent);

        /// <summary>
        /// Passing a component throws an invalid cast here, while Unity destroys just that
        /// component.
        /// </summary>
        public static void Destroy(Object obj) => Engine.Destroy((GameObject)obj);
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        public GameObject gameObject => this;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name) {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.roots.Add(this);
        }

        /// <summary>
        /// Matches a name only, with no slash paths, which Unity's Find accepts.
        /// </summary>
        public static GameObject Find(string name) => Engine.All().FirstOrDefault(g => g.name == name && g.activeInHierarchy);

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type) {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public T GetComponentInChildren<T>() {
            var found = GetComponent<T>();
            foreach (var child in transform.children) {
                if (found != null) break;
                if (child.gameObject.activeInHierarchy) found = child.gameObject.GetComponentInChildren<T>();
            }
            return found;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awake;

        public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Time.time + time));
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        private Vector3 local;
        public Transform parent { get; private set; }
        public Quaternion rotation { get; set; }
        public int childCount => children.Count;

        public Vector3 position {
            // A child's position is its parent's plus an offset, ignoring parent rotation and
            // scale, both of which Unity applies.
            get => parent ? parent.position + local : local;
            set => local = parent ? value - parent.position : value;
        }

        public void SetParent(Transform newParent) {
            var world = position;
            if (parent) parent.children.Remove(this); else Engine.roots.Remove(gameObject);
            parent = newParent;
            if (parent) parent.children.Add(this); else Engine.roots.Add(gameObject);
            position = world;
        }

        public Transform Find(string name) => children.FirstOrDefault(c => c.name == name);

        public Transform GetChild(int index) => children[index];
    }
}
