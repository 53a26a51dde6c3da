/*
 * Stand-in for the Unity engine (not Unity itself): the player loop. The host (the example or a
 * test) builds a scene's objects in code, sets this frame's touches and keys on Input, and calls
 * Engine.Frame: Start for behaviours that have not started, Update, the coroutines, then OnGUI.
 * Engine.Prefab makes an object that lives outside the scene, as a prefab asset does.
 */
using System.Collections;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Engine
    {
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        private class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float wait;
            public int steppedFrame;
        }

        private static readonly List<Routine> routines = new List<Routine>();

        /// <summary>A prefab asset: it can be instantiated, but it is not in the scene and gets no calls.</summary>
        public static GameObject Prefab(string name)
        {
            var go = new GameObject(name) { asset = true };
            GameObject.all.Remove(go);
            return go;
        }

        /// <summary>Runs one frame of the given unscaled length.</summary>
        public static void Frame(float seconds = 1f / 60f)
        {
            Time.frameCount++;
            Time.unscaledDeltaTime = seconds;
            Time.deltaTime = seconds * Time.timeScale;
            foreach (var b in Live())
                if (Runs(b) && !b.started) { b.started = true; Call(b, "Start"); }
            foreach (var b in Live())
                if (Runs(b) && b.started) Call(b, "Update");
            foreach (var r in routines.ToList())
            {
                if (!routines.Contains(r) || r.steppedFrame == Time.frameCount) continue;
                if (r.body.Current is WaitForSeconds) r.wait -= Time.deltaTime;
                bool ready = r.body.Current switch
                {
                    WaitForSeconds => r.wait <= 0,
                    AsyncOperation op => op.isDone,
                    _ => true,
                };
                if (ready) Step(r);
            }
            GUI.drawn.Clear();
            foreach (var b in Live())
                if (Runs(b)) Call(b, "OnGUI");
            Input.EndFrame();
        }

        /// <summary>Runs frames of 1/60 s until the given unscaled time has passed.</summary>
        public static void Run(float seconds)
        {
            for (float t = 0; t < seconds; t += 1f / 60f) Frame();
        }

        private static List<Behaviour> Live() => GameObject.all.Where(g => g.activeInHierarchy)
            .SelectMany(g => g.components.OfType<Behaviour>()).ToList();

        private static bool Runs(Behaviour b) => b && b.enabled && b.gameObject.activeInHierarchy;

        internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator body)
        {
            var r = new Routine { owner = owner, body = body };
            routines.Add(r);
            Step(r);
            return new Coroutine();
        }

        private static void Step(Routine r)
        {
            r.steppedFrame = Time.frameCount;
            if (!r.owner || !r.owner.gameObject.activeInHierarchy || !r.body.MoveNext())
                routines.Remove(r);
            else if (r.body.Current is WaitForSeconds w) r.wait = w.seconds;
        }

        internal static void Activate(Behaviour b)
        {
            if (!b.awoken) { b.awoken = true; Call(b, "Awake"); }
            if (b.enabled && !b.enableCalled && b && b.gameObject.activeInHierarchy) { b.enableCalled = true; Call(b, "OnEnable"); }
        }

        internal static void Deactivate(Behaviour b)
        {
            if (!b.enableCalled) return;
            b.enableCalled = false;
            Call(b, "OnDisable");
        }

        internal static void Propagate(GameObject go, bool nowActive)
        {
            foreach (var b in go.components.OfType<Behaviour>().ToList())
                if (nowActive) Activate(b); else Deactivate(b);
            if (!nowActive) routines.RemoveAll(r => r.owner.gameObject == go);
            foreach (var child in go.transform.children.ToList())
                if (child.gameObject.activeSelf) Propagate(child.gameObject, nowActive);
        }

        internal static void Kill(Component c)
        {
            if (c is Behaviour b) Deactivate(b);
            c.destroyed = true;
            routines.RemoveAll(r => r.owner == c);
            if (c is Behaviour { awoken: true }) Call(c, "OnDestroy");
        }

        internal static void DestroyTree(GameObject go)
        {
            foreach (var child in go.transform.children.ToList()) DestroyTree(child.gameObject);
            go.transform.parentRaw?.children.Remove(go.transform);
            foreach (var c in go.components.ToList()) Kill(c);
            go.destroyed = true;
            GameObject.all.Remove(go);
        }

        /// <summary>Unloads the scene: every object not kept by DontDestroyOnLoad is destroyed.</summary>
        internal static void UnloadScene()
        {
            foreach (var go in GameObject.all.Where(g => g.transform.parent == null && !g.persistent).ToList())
                Object.Destroy(go);
        }

        private static readonly Dictionary<(System.Type, string, bool), MethodInfo> methods = new Dictionary<(System.Type, string, bool), MethodInfo>();

        /// <summary>Calls the named method, of any access, with the value when it takes one.</summary>
        internal static void Call(Component target, string method, object value = null)
        {
            var key = (target.GetType(), method, value != null);
            if (!methods.TryGetValue(key, out var m))
            {
                for (var t = target.GetType(); m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethods(Flags).FirstOrDefault(x => x.Name == method && x.GetParameters().Length == (value == null ? 0 : 1))
                        ?? t.GetMethods(Flags).FirstOrDefault(x => x.Name == method && x.GetParameters().Length == 0);
                methods[key] = m;
            }
            if (m == null) return;
            try
            {
                var result = m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { value });
                if (result is IEnumerator e) StartRoutine((MonoBehaviour)target, e);
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            }
        }
    }
}
