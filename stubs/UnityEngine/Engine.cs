// Stand-in for the Unity engine: the player loop (scenes, frames, Awake/Update/Invoke, contacts) that the host drives.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        public static bool click;
        public static Vector3 mouse = new Vector3(400, 300, 0);
        public static bool quit;
        public static int scene;

        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<(MonoBehaviour target, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();
        internal static int? pendingScene;
        internal static int frames;
        private static readonly List<Contact> contacts = new List<Contact>();

        private class Contact
        {
            public GameObject a, b;
            public bool touching, was;
        }

        public static IEnumerable<GameObject> Roots => roots;

        internal static IEnumerable<GameObject> All() => roots.ToList().SelectMany(Tree);

        private static IEnumerable<GameObject> Tree(GameObject g) =>
            new[] { g }.Concat(g.transform.children.ToList().SelectMany(c => Tree(c.gameObject)));

        public static void Load(int index) {
            foreach (var g in All()) Mark(g);
            roots.Clear();
            invokes.Clear();
            contacts.Clear();
            pendingScene = null;
            scene = index;
            scenes[index]();
            AwakeAll();
        }

        public static void Frame() {
            frames++;
            AwakeAll();
            foreach (var c in contacts.ToList()) Touching(c);
            // Only Awake, Update, invoked methods and contact messages are ever called. Unity also
            // calls Start, OnEnable, FixedUpdate and others, which never run here.
            foreach (var m in Scripts().ToList())
                if (m && m.enabled && m.awake && m.gameObject.activeInHierarchy) Call(m, "Update");
            foreach (var due in invokes.Where(i => i.time <= Time.time + 0.001f).OrderBy(i => i.time).ToList()) {
                invokes.Remove(due);
                if (due.target) Call(due.target, due.method);
            }
            Input.last.Clear();
            Input.last.UnionWith(keys);
            if (pendingScene is int next) Load(next);
        }

        /// <summary>
        /// Contacts exist only as the host sets them. No positions or shapes are checked, unlike
        /// Unity physics, which finds contacts from collider overlap.
        /// </summary>
        public static void Touch(GameObject a, GameObject b, bool touching) {
            var c = contacts.FirstOrDefault(c => (c.a == a && c.b == b) || (c.a == b && c.b == a));
            if (c == null) contacts.Add(c = new Contact { a = a, b = b });
            c.touching = touching;
        }

        private static IEnumerable<MonoBehaviour> Scripts() =>
            All().Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<MonoBehaviour>());

        private static void AwakeAll() {
            List<MonoBehaviour> asleep;
            while ((asleep = Scripts().Where(m => !m.awake).ToList()).Count > 0) Wake(asleep);
        }

        private static void Wake(IEnumerable<MonoBehaviour> scripts) {
            foreach (var m in scripts) {
                m.awake = true;
                Call(m, "Awake");
            }
        }

        private static void Call(MonoBehaviour target, string method, params object[] args) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, args);

        private static Collider2D Collider(GameObject g) => g.GetComponent<Collider2D>();

        private static void Touching(Contact c) {
            bool now = c.touching && c.a && c.b && c.a.activeInHierarchy && c.b.activeInHierarchy
                && Collider(c.a) && Collider(c.a).enabled && Collider(c.b) && Collider(c.b).enabled;
            if (now || c.was) {
                bool trigger = Collider(c.a).isTrigger || Collider(c.b).isTrigger;
                string message = "On" + (trigger ? "Trigger" : "Collision") + (!now ? "Exit" : c.was ? "Stay" : "Enter") + "2D";
                Send(c.a, c.b, message, trigger);
                Send(c.b, c.a, message, trigger);
            }
            c.was = now;
            if (!now && (!c.touching || !c.a || !c.b)) contacts.Remove(c);
        }

        private static void Send(GameObject to, GameObject other, string message, bool trigger) {
            if (!to) return;
            object arg = trigger ? Collider(other) : new Collision2D { gameObject = other };
            foreach (var m in to.GetComponents<MonoBehaviour>())
                if (m) Call(m, message, arg);
        }

        internal static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation, Transform parent) {
            var map = new Dictionary<Object, Object>();
            var copy = CopyTree(original, map);
            copy.name = original.name + "(Clone)";
            copy.transform.SetParent(parent);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (var component in map.Values.OfType<Component>())
                for (var type = component.GetType(); type != typeof(Object); type = type.BaseType)
                    foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (field.GetValue(component) is Object value && map.TryGetValue(value, out var mapped))
                            field.SetValue(component, mapped);
            Wake(Tree(copy).Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<MonoBehaviour>()).ToList());
            return copy;
        }

        private static GameObject CopyTree(GameObject original, Dictionary<Object, Object> map) {
            var copy = new GameObject(original.name);
            copy.SetActive(original.activeSelf);
            copy.transform.position = original.transform.position;
            copy.transform.rotation = original.transform.rotation;
            map[original] = copy;
            map[original.transform] = copy.transform;
            foreach (var component in original.components.Where(c => !(c is Transform))) {
                var clone = (Component)component.Copy();
                copy.components.Add(clone);
                map[component] = clone;
            }
            foreach (var child in original.transform.children)
                CopyTree(child.gameObject, map).transform.SetParent(copy.transform);
            return copy;
        }

        /// <summary>
        /// The object leaves the scene at once. Unity delays destruction until after the current
        /// update loop, so code later in the same frame still sees the object there.
        /// </summary>
        internal static void Destroy(GameObject g) {
            if (!g) return;
            if (g.transform.parent) g.transform.parent.children.Remove(g.transform); else roots.Remove(g);
            foreach (var gone in Tree(g)) Mark(gone);
            invokes.RemoveAll(i => !i.target);
        }

        private static void Mark(GameObject g) {
            g.destroyed = true;
            foreach (var c in g.components) c.destroyed = true;
        }
    }
}
