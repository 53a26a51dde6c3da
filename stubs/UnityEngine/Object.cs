/*
 * Stand-in for the Unity engine (not Unity itself): the object model the game's scripts run on.
 * GameObjects hold components and a transform; behaviours get Awake, OnEnable, Start, Update,
 * OnGUI, OnDisable and OnDestroy the way Unity calls them, found by name whatever their access.
 * Destroyed objects compare equal to null, as Unity's overloaded == does.
 */
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        private string _name;
        internal bool destroyed;

        public virtual string name { get => _name; set => _name = value; }

        public static implicit operator bool(Object o) => !IsNull(o);
        public static bool operator ==(Object a, Object b) => IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => other is Object o ? this == o : other == null && IsNull(this);
        public override int GetHashCode() => base.GetHashCode();
        private static bool IsNull(Object o) => o is null || o.destroyed;

        public static void Destroy(Object obj)
        {
            if (IsNull(obj)) return;
            if (obj is GameObject go) { Engine.DestroyTree(go); return; }
            var c = (Component)obj;
            // The component leaves its object's list at once, so GetComponent and
            // FindObjectsOfType stop seeing it in the same frame; Unity delays the actual
            // destruction until after the current Update loop.
            c.gameObject.components.Remove(c);
            Engine.Kill(c);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? ((Component)target).gameObject;
            // Marks the root of whatever hierarchy the target sits in, so a child keeps its whole
            // tree; Unity applies DontDestroyOnLoad only to root objects and warns for others.
            go.transform.root.gameObject.persistent = true;
        }

        public static Object FindObjectOfType(System.Type type) => FindObjectsOfType(type).FirstOrDefault();
        public static T[] FindObjectsOfType<T>() where T : Object => FindObjectsOfType(typeof(T)).Cast<T>().ToArray();

        public static Object[] FindObjectsOfType(System.Type type)
        {
            var found = new List<Object>();
            foreach (var go in GameObject.all.Where(g => g.activeInHierarchy))
            {
                if (type.IsInstanceOfType(go)) found.Add(go);
                found.AddRange(go.components.Where(type.IsInstanceOfType));
            }
            return found.ToArray();
        }

        public static T Instantiate<T>(T original) where T : Object => (T)Instantiate((Object)original);

        /// <summary>Copies the object with its components and children; references inside the copy point at the copy.</summary>
        public static Object Instantiate(Object original)
        {
            var source = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>();
            var clone = CloneTree(source, null, map);
            foreach (var c in map.Values.OfType<Component>()) Remap(c, map);
            clone.name = source.name + "(Clone)";
            clone.SetActive(source.activeSelf);
            return map[original];
        }

        private static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var go = new GameObject(source.name) { tag = source.tag };
            go.SetActive(parent != null && source.activeSelf);
            go.transform.parentRaw = parent;
            parent?.children.Add(go.transform);
            go.transform.localPosition = source.transform.localPosition;
            go.transform.localRotation = source.transform.localRotation;
            go.transform.localScale = source.transform.localScale;
            map[source] = go;
            map[source.transform] = go.transform;
            foreach (var c in source.components.Where(c => c is not Transform))
            {
                // MemberwiseClone copies every field, private and non-serialized ones included,
                // whereas Unity's Instantiate copies only serialized fields and leaves the rest at
                // their defaults.
                var copy = (Component)c.MemberwiseClone();
                copy.gameObject = go;
                if (copy is Behaviour b) b.awoken = b.started = b.enableCalled = false;
                go.components.Add(copy);
                map[c] = copy;
            }
            foreach (var child in source.transform.children.ToList()) CloneTree(child.gameObject, go.transform, map);
            return go;
        }

        private static void Remap(Component c, Dictionary<Object, Object> map)
        {
            for (var t = c.GetType(); t != typeof(Object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.GetValue(c) is Object o && map.TryGetValue(o, out var mapped)) f.SetValue(c, mapped);
                    else if (f.GetValue(c) is Object[] array)
                    {
                        var copy = (Object[])array.Clone();
                        for (int i = 0; i < copy.Length; i++)
                            if (copy[i] is not null && map.TryGetValue(copy[i], out var m)) copy[i] = m;
                        f.SetValue(c, copy);
                    }
                }
        }
    }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool persistent;
        internal bool asset;
        private bool active = true;

        public string tag = "Untagged";
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            all.Add(this);
        }

        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && !destroyed && (transform.parent is Transform p ? p.gameObject.activeInHierarchy : !asset);

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            active = value;
            if (activeInHierarchy != was) Engine.Propagate(this, !was);
        }

        public Component AddComponent(System.Type type)
        {
            var c = (Component)System.Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            if (c is Behaviour b && activeInHierarchy) Engine.Activate(b);
            return c;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// Matches the whole name only; Unity's Find also accepts a path with slashes and walks the
        /// hierarchy with it.
        /// </summary>
        public static GameObject Find(string name) => all.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        /// <summary>
        /// A tag that was never defined just gives null here, unlike Unity, which throws for an
        /// undefined tag.
        /// </summary>
        public static GameObject FindWithTag(string tag) => all.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();

        /// <summary>Calls the method on every behaviour of this object and of each of its parents.</summary>
        public void SendMessageUpwards(string methodName, object value = null)
        {
            for (var t = transform; t != null; t = t.parent)
                foreach (var b in t.gameObject.components.OfType<MonoBehaviour>().ToList())
                    Engine.Call(b, methodName, value);
        }
    }

    public class Behaviour : Component
    {
        private bool _enabled = true;
        internal bool awoken, started, enableCalled;

        public bool enabled
        {
            get => _enabled;
            set
            {
                _enabled = value;
                if (gameObject == null || !gameObject.activeInHierarchy) return;
                if (value) Engine.Activate(this);
                else Engine.Deactivate(this);
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartRoutine(this, routine);
    }
}
