// Stand-in for the Unity engine's player loop: the host's side of the engine. It keeps the live
// objects, sends Awake/OnEnable/Start/Update/LateUpdate/OnDisable in Unity's order, steps
// coroutines, runs the trigger pass, destroys and clones objects, and loads the scenes that the host
// registers and builds in code. A script's exception is logged and the frame goes on, as in Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>Length of one frame in unscaled seconds.</summary>
        public static float FrameStep = 0.02f;
        public static readonly List<string> Log = new List<string>();
        public static readonly List<Exception> Exceptions = new List<Exception>();
        public static event Action<string> Logged;

        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<MonoBehaviour> toStart = new List<MonoBehaviour>();
        static readonly List<(Object obj, float at)> toDestroy = new List<(Object, float)>();
        internal static readonly Dictionary<string, (int index, Action build)> scenes = new Dictionary<string, (int, Action)>();
        static bool building, inFrame;
        static string pendingScene;
        internal static Scene active;
        internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();

        public static void Reset()
        {
            foreach (var go in objects) { go.destroyed = true; foreach (var c in go.components) c.destroyed = true; }
            objects.Clear(); toStart.Clear(); toDestroy.Clear(); scenes.Clear(); loads.Clear();
            Log.Clear(); Exceptions.Clear();
            pendingScene = null; active = default; building = false; inFrame = false;
            Time.Reset(); Input.Reset(); Physics.Reset(); Application.Reset();
        }

        public static void RegisterScene(string name, int buildIndex, Action build) => scenes[name] = (buildIndex, build);

        public static GameObject Prefab(GameObject go) { MarkAsset(go); return go; }

        internal static void MarkAsset(GameObject go)
        {
            foreach (var t in go.transform.Subtree()) { t.gameObject.isAsset = true; objects.Remove(t.gameObject); }
        }

        internal static void Write(string line)
        {
            Log.Add(line);
            Logged?.Invoke(line);
        }

        /// <summary>Every object in the loaded scenes, active or not (prefab assets left out).</summary>
        public static List<GameObject> Objects() => objects.Where(g => !g.destroyed).ToList();
        internal static void Register(GameObject go) => objects.Add(go);

        // ---------- messages ----------
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static MethodInfo FindMethod(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var m)) return m;
            for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == name);
            return methods[(type, name)] = m;
        }

        internal static object Send(MonoBehaviour b, string message, object arg = null)
        {
            MethodInfo m = FindMethod(b.GetType(), message);
            if (m == null) return null;
            try { return m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { arg }); }
            catch (TargetInvocationException e) { Fail(e.InnerException); }
            return null;
        }

        static void Fail(Exception e)
        {
            Exceptions.Add(e);
            Write(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
        }

        static bool Live(GameObject go) => !building && !go.isAsset && !go.destroyed && go.activeInHierarchy;

        internal static void ComponentAdded(Component c)
        {
            if (c is MonoBehaviour b && Live(c.gameObject)) Wake(b);
        }

        static void Wake(MonoBehaviour b)
        {
            if (!b.awoken) { b.awoken = true; toStart.Add(b); Send(b, "Awake"); }
            if (b.enabled && !b.destroyed && b.gameObject.activeInHierarchy) Send(b, "OnEnable");
        }

        internal static void ActivationChanged(GameObject go, bool nowActive)
        {
            if (building || go.isAsset) return;
            foreach (var b in go.components.OfType<MonoBehaviour>().ToList())
            {
                if (nowActive) Wake(b);
                else
                {
                    foreach (var c in b.coroutines) c.stopped = true;
                    if (b.enabled) Send(b, "OnDisable");
                }
            }
        }

        internal static void EnabledChanged(Behaviour b, bool value)
        {
            if (b is MonoBehaviour m && Live(b.gameObject))
            {
                if (value) Wake(m); else Send(m, "OnDisable");
            }
        }

        // ---------- coroutines ----------
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            var c = new Coroutine { owner = owner, routine = routine, methodName = methodName };
            c.stack.Push(routine);
            owner.coroutines.Add(c);
            Step(c);
            return c;
        }

        static bool Ready(Coroutine c)
        {
            switch (c.waitingFor)
            {
                case WaitForSeconds _: return Time.time >= c.resumeAt;
                case Coroutine inner: return inner.done || inner.stopped;
                case AsyncOperation op: return op.isDone;
                default: return true;
            }
        }

        static void Step(Coroutine c)
        {
            c.steppedFrame = Time.frameCount;
            while (!c.stopped && !c.done)
            {
                IEnumerator top = c.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Fail(e); c.done = true; break; }
                if (!more)
                {
                    c.stack.Pop();
                    if (c.stack.Count == 0) c.done = true;
                    continue;
                }
                object y = top.Current;
                c.waitingFor = y;
                if (y is WaitForSeconds w) c.resumeAt = Time.time + w.seconds;
                if (y is IEnumerator nested) { c.stack.Push(nested); c.waitingFor = null; continue; }
                break;
            }
            if (c.done || c.stopped) c.owner.coroutines.Remove(c);
        }

        // ---------- frames ----------
        public static void Run(float seconds)
        {
            for (float t = 0; t < seconds - 1e-4f; t += FrameStep) Frame();
        }

        public static void Frame()
        {
            inFrame = true;
            Time.Advance(FrameStep);
            foreach (var op in loads.ToList()) op.Tick();

            for (int i = 0; i < toStart.Count; i++)
            {
                MonoBehaviour b = toStart[i];
                if (b.destroyed) { toStart.RemoveAt(i--); continue; }
                if (!b.isActiveAndEnabled) continue;
                toStart.RemoveAt(i--);
                b.started = true;
                if (Send(b, "Start") is IEnumerator e) StartCoroutine(b, e, "Start");
            }

            Physics.Simulate();
            Each("Update");
            foreach (var c in Behaviours().SelectMany(b => b.coroutines).ToList())
                if (!c.stopped && !c.done && c.steppedFrame != Time.frameCount && c.owner.gameObject.activeInHierarchy && Ready(c)) Step(c);
            Each("LateUpdate");

            foreach (var d in toDestroy.Where(d => d.at <= Time.time).ToList())
            {
                toDestroy.Remove(d);
                DestroyNow(d.obj);
            }
            inFrame = false;
            if (pendingScene != null) { string s = pendingScene; pendingScene = null; LoadNow(s); }
        }

        static IEnumerable<MonoBehaviour> Behaviours() => Objects().Where(g => g.activeInHierarchy)
            .SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => !b.destroyed).ToList();

        static void Each(string message)
        {
            foreach (var b in Behaviours())
                if (b.started && b.enabled && !b.destroyed && b.gameObject.activeInHierarchy) Send(b, message);
        }

        // ---------- destroy ----------
        internal static void Destroy(Object obj, float t)
        {
            if (obj is null || obj.destroyed) return;
            toDestroy.Add((obj, Time.time + t));
        }

        static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go)
            {
                go.transform.parent?.children.Remove(go.transform);
                foreach (var t in go.transform.Subtree().Reverse())
                {
                    foreach (var c in t.gameObject.components.ToList()) RemoveComponent(c, t.gameObject.activeInHierarchy);
                    t.gameObject.destroyed = true;
                    objects.Remove(t.gameObject);
                }
            }
            else if (obj is Component c) RemoveComponent(c, c.gameObject.activeInHierarchy);
        }

        static void RemoveComponent(Component c, bool wasActive)
        {
            if (c is MonoBehaviour b)
            {
                foreach (var co in b.coroutines) co.stopped = true;
                if (wasActive && b.awoken && b.enabled) Send(b, "OnDisable");
                if (b.awoken) Send(b, "OnDestroy");
            }
            c.destroyed = true;
            c.gameObject.components.Remove(c);
        }

        // ---------- instantiate ----------
        internal static Object Clone(Object original, Transform parent, Vector3? position, Quaternion? rotation)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            if (!(original is GameObject) && !(original is Component))
            {
                // Assets other than GameObjects and components get a fresh instance with only the
                // name copied, so none of the original's field values carry over, unlike Unity's
                // Instantiate, which copies the asset's serialized data.
                var asset = (Object)Activator.CreateInstance(original.GetType());
                asset.name = original.name + "(Clone)";
                return asset;
            }
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>();
            bool wasBuilding = building;
            building = true;
            GameObject copy;
            try { copy = CopyTree(source, map); }
            finally { building = wasBuilding; }
            copy.name = source.name + "(Clone)";
            if (parent != null) copy.transform.SetParent(parent, false);
            copy.transform.position = position ?? source.transform.position;
            copy.transform.rotation = rotation ?? source.transform.rotation;
            foreach (var pair in map) if (pair.Key is Component c) CopyFields(c, (Component)pair.Value, map);
            if (!building)
                foreach (var t in copy.transform.Subtree().ToList())
                    if (t.gameObject.activeInHierarchy)
                        foreach (var b in t.gameObject.components.OfType<MonoBehaviour>().ToList()) Wake(b);
            return map[original];
        }

        static GameObject CopyTree(GameObject src, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.name) { tag = src.tag, activeSelfValue = src.activeSelfValue };
            map[src] = go;
            map[src.transform] = go.transform;
            go.transform.localPosition = src.transform.localPosition;
            go.transform.localRotation = src.transform.localRotation;
            go.transform.localScale = src.transform.localScale;
            foreach (var c in src.components.Skip(1))
                map[c] = go.AddComponent(c.GetType());
            foreach (var child in src.transform.children)
                CopyTree(child.gameObject, map).transform.SetParent(go.transform, false);
            return go;
        }

        /// <summary>Copies what Unity serializes: public fields and [SerializeField] ones, with
        /// references inside the copied tree pointed at their copies.</summary>
        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            if (from is Behaviour fb) ((Behaviour)to).enabled = fb.enabled;
            if (from is IStateCopy s) s.CopyTo(to);
            for (Type t = from.GetType(); t != null && t.Assembly != typeof(Host).Assembly; t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
                    object v = f.GetValue(from);
                    if (v is Object o && map.TryGetValue(o, out var mapped)) v = mapped;
                    else if (v is Array a && typeof(Object).IsAssignableFrom(a.GetType().GetElementType()))
                    {
                        var arr = (Array)a.Clone();
                        for (int i = 0; i < arr.Length; i++)
                            if (arr.GetValue(i) is Object e && map.TryGetValue(e, out var me)) arr.SetValue(me, i);
                        v = arr;
                    }
                    // Values that are neither Objects nor Object arrays, such as a List<int> or a
                    // serializable class, are shared by reference with the original here, whereas
                    // Unity gives the clone its own copy of that serialized data.
                    f.SetValue(to, v);
                }
        }

        // ---------- scenes ----------
        internal static void RequestLoad(string name)
        {
            if (!scenes.ContainsKey(name)) throw new ArgumentException("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
            // Outside a frame the scene is built at once, before this call returns, while Unity's
            // SceneManager.LoadScene does not load the scene immediately but in the next frame.
            if (inFrame) pendingScene = name; else LoadNow(name);
        }

        internal static string SceneName(int index) => scenes.FirstOrDefault(s => s.Value.index == index).Key
            ?? throw new ArgumentException("Scene with build index " + index + " couldn't be loaded because it has not been added to the build settings");

        static void LoadNow(string name)
        {
            foreach (var go in objects.Where(g => g.transform.parent == null && !g.kept).ToList()) DestroyNow(go);
            toDestroy.RemoveAll(d => d.obj.destroyed);
            loads.Clear();
            active = new Scene(name, scenes[name].index);
            Time.SceneLoaded();
            int first = objects.Count;
            building = true;
            try { scenes[name].build(); }
            finally { building = false; }
            foreach (var go in objects.Skip(first).ToList())
                if (go.activeInHierarchy)
                    foreach (var b in go.components.OfType<MonoBehaviour>().ToList()) Wake(b);
        }
    }

    /// <summary>State that a stand-in component keeps outside public fields and that Instantiate copies.</summary>
    internal interface IStateCopy { void CopyTo(Component target); }
}
