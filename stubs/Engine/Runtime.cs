// Stand-in for the Unity engine's player loop: the object registry behind Find, the lifecycle
// (Awake/OnEnable when active, Start before the first Update), Invoke and coroutines in scaled
// time, tickers for tweens and animations, Destroy at the end of the frame, scenes and prefabs
// built in code by the scene stand-in, and the copy that Instantiate makes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Runs the frame loop that the engine stubs rely on. Step advances time and calls Start once,
    /// then Update, for behaviours that were awake when the frame began. It then fires due Invokes,
    /// resumes coroutines, steps physics and tickers, and calls LateUpdate. After that it finishes
    /// end-of-frame coroutines and destroys queued objects. LoadScene destroys every root and
    /// clears invokes, coroutines and tickers, then builds and wakes the next scene. Clone builds a
    /// copy with Loading set and activates it only after the whole tree exists.
    /// </summary>
    public static class Runtime
    {
        static readonly List<GameObject> s_roots = new List<GameObject>();
        static readonly Dictionary<string, List<GameObject>> s_byName = new Dictionary<string, List<GameObject>>();
        static readonly Dictionary<string, List<GameObject>> s_byTag = new Dictionary<string, List<GameObject>>();
        static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
        static readonly List<(MonoBehaviour mb, string name, float due)> s_invokes = new List<(MonoBehaviour, string, float)>();
        static readonly List<Routine> s_routines = new List<Routine>();
        static readonly List<Func<bool>> s_tickers = new List<Func<bool>>();
        static readonly List<Object> s_destroyQueue = new List<Object>();
        static readonly Dictionary<string, Action> s_scenes = new Dictionary<string, Action>();
        static readonly Dictionary<string, Func<GameObject>> s_prefabBuilders = new Dictionary<string, Func<GameObject>>();
        static readonly Dictionary<string, GameObject> s_prefabs = new Dictionary<string, GameObject>();

        internal static bool Loading;
        internal static bool BuildingPrefab;
        internal static AsyncOperation s_pendingLoad;

        /// <summary>The scene that is loaded now.</summary>
        public static string ActiveScene { get; private set; }
        public static int FrameCount { get; private set; }
        /// <summary>Exceptions thrown by scripts are written here, as the engine's console would.</summary>
        public static Action<string> OnLog = s => Console.Error.WriteLine(s);
        public static readonly List<Exception> Exceptions = new List<Exception>();

        class Routine
        {
            public MonoBehaviour mb;
            public Stack<IEnumerator> stack = new Stack<IEnumerator>();
            public Func<bool> wait;
            public bool endOfFrame;
        }

        // ---- registration ----
        public static void RegisterScene(string name, Action build) => s_scenes[name] = build;
        public static void RegisterPrefab(string path, Func<GameObject> build) => s_prefabBuilders[path] = build;

        internal static void Register(GameObject go)
        {
            if (!go.m_bPrefab) s_roots.Add(go);
            Index(s_byName, go.name, go);
        }
        internal static void RegisterBehaviour(MonoBehaviour mb) { if (!mb.gameObject.m_bPrefab) s_behaviours.Add(mb); }
        internal static void AddRoot(GameObject go) { if (!go.m_bPrefab && !s_roots.Contains(go)) s_roots.Add(go); }
        internal static void RemoveRoot(GameObject go) => s_roots.Remove(go);

        static void Index(Dictionary<string, List<GameObject>> d, string key, GameObject go)
        {
            if (!d.TryGetValue(key, out var l)) d[key] = l = new List<GameObject>();
            l.Add(go);
        }
        static void Unindex(Dictionary<string, List<GameObject>> d, string key, GameObject go)
        {
            if (key != null && d.TryGetValue(key, out var l)) l.Remove(go);
        }
        internal static void Rename(GameObject go, string from, string to)
        {
            if (from == to) return;
            Unindex(s_byName, from, go);
            Index(s_byName, to, go);
        }
        internal static void Retag(GameObject go, string from, string to)
        {
            Unindex(s_byTag, from, go);
            Index(s_byTag, to, go);
        }

        // ---- lookup ----
        internal static GameObject Find(string path)
        {
            string[] parts = path.Trim('/').Split('/');
            if (!s_byName.TryGetValue(parts[parts.Length - 1], out var list)) return null;
            foreach (var go in list)
            {
                if (!go.InScene || !go.activeInHierarchy) continue;
                Transform t = go.transform;
                bool ok = true;
                for (int i = parts.Length - 2; i >= 0 && ok; i--)
                {
                    t = t.m_parent;
                    ok = t != null && t.name == parts[i];
                }
                if (ok && (!path.StartsWith("/") || t.m_parent == null)) return go;
            }
            return null;
        }
        internal static GameObject FindWithTag(string tag) => FindAllWithTag(tag).FirstOrDefault();
        /// <summary>
        /// A tag that no object has had gives an empty array here, unlike Unity, which throws for a
        /// tag that is not defined.
        /// </summary>
        internal static GameObject[] FindAllWithTag(string tag) =>
            s_byTag.TryGetValue(tag, out var l) ? l.Where(g => g.InScene && g.activeInHierarchy).ToArray() : new GameObject[0];

        /// <summary>Every object of the loaded scene, active or not, in hierarchy order.</summary>
        public static IEnumerable<GameObject> AllObjects() =>
            s_roots.ToList().SelectMany(r => r.transform.SelfAndDescendants()).Select(t => t.gameObject);
        /// <summary>Behaviours of live scene objects, active or not.</summary>
        public static IEnumerable<T> AllBehaviours<T>() where T : class =>
            s_behaviours.Where(b => b.gameObject.InScene && !b.m_bDestroyed).OfType<T>().ToList();

        // ---- lifecycle ----
        internal static void Wake(MonoBehaviour mb)
        {
            if (mb.m_bAwake) return;
            mb.m_bAwake = true;
            mb.CallMethod("Awake");
            if (mb.enabled && !mb.m_bDestroyed && mb.gameObject.activeInHierarchy) mb.CallMethod("OnEnable");
        }

        internal static void Activate(GameObject go)
        {
            foreach (var t in go.transform.SelfAndDescendants())
            {
                if (!t.gameObject.activeInHierarchy) continue;
                foreach (var mb in t.gameObject.m_components.OfType<MonoBehaviour>().ToList())
                {
                    if (!mb.m_bAwake) Wake(mb);
                    else if (mb.enabled) mb.CallMethod("OnEnable");
                }
            }
        }

        internal static void Deactivate(GameObject go)
        {
            foreach (var t in go.transform.SelfAndDescendants())
            {
                bool wasActive = true;
                for (Transform p = t; p != go.transform; p = p.m_parent) wasActive &= p.gameObject.m_bActiveSelf;
                if (!wasActive) continue;
                foreach (var mb in t.gameObject.m_components.OfType<MonoBehaviour>().ToList())
                    if (mb.m_bAwake && mb.enabled) mb.CallMethod("OnDisable");
                s_routines.RemoveAll(r => r.mb.gameObject == t.gameObject);
            }
        }

        static void WakeScene()
        {
            foreach (var go in AllObjects().ToList())
                if (go.InScene && go.activeInHierarchy)
                    foreach (var mb in go.m_components.OfType<MonoBehaviour>().ToList()) Wake(mb);
        }

        internal static void ReportException(Exception e, MonoBehaviour mb, string method)
        {
            Exceptions.Add(e);
            OnLog($"[exception] {mb.GetType().Name}.{method} on {mb.name}: {e.GetType().Name}: {e.Message}\n{e.StackTrace}");
        }

        // ---- invoke, coroutines, tickers ----
        internal static void AddInvoke(MonoBehaviour mb, string name, float t) => s_invokes.Add((mb, name, Time.time + t));
        internal static void CancelInvokes(MonoBehaviour mb, string name) => s_invokes.RemoveAll(i => i.mb == mb && (name == null || i.name == name));
        internal static bool IsInvoking(MonoBehaviour mb, string name) => s_invokes.Any(i => i.mb == mb && i.name == name);

        internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine)
        {
            var r = new Routine { mb = mb };
            r.stack.Push(routine);
            s_routines.Add(r);
            Advance(r);
            return new Coroutine();
        }
        internal static void StopCoroutines(MonoBehaviour mb) => s_routines.RemoveAll(r => r.mb == mb);

        static void Advance(Routine r)
        {
            r.wait = null;
            r.endOfFrame = false;
            while (r.stack.Count > 0)
            {
                IEnumerator top = r.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { ReportException(e, r.mb, "coroutine"); r.stack.Clear(); break; }
                if (!more) { r.stack.Pop(); continue; }
                object y = top.Current;
                if (y is IEnumerator nested) { r.stack.Push(nested); continue; }
                if (y is WaitForSeconds ws) { float due = Time.time + ws.m_seconds; r.wait = () => Time.time >= due; }
                else if (y is WaitForEndOfFrame) r.endOfFrame = true;
                else if (y is AsyncOperation op) r.wait = () => op.isDone;
                // A null, a Coroutine or any other yielded value resumes the routine on the next
                // frame, whereas Unity waits for a yielded Coroutine to finish.
                return;
            }
            s_routines.Remove(r);
        }

        /// <summary>A per-frame step of a tween or animation; it is dropped once it returns false.</summary>
        public static void AddTicker(Func<bool> tick) => s_tickers.Add(tick);

        // ---- destroy ----
        internal static void QueueDestroy(Object obj) { if (!s_destroyQueue.Contains(obj)) s_destroyQueue.Add(obj); }

        static void DestroyNow(Object obj)
        {
            if (obj.m_bDestroyed) return;
            if (obj is GameObject go)
            {
                bool active = go.activeInHierarchy;
                if (active && go.InScene) Deactivate(go);
                foreach (var t in go.transform.SelfAndDescendants().ToList())
                {
                    foreach (var mb in t.gameObject.m_components.OfType<MonoBehaviour>().ToList())
                        if (mb.m_bAwake) mb.CallMethod("OnDestroy");
                    foreach (var c in t.gameObject.m_components) c.m_bDestroyed = true;
                    t.gameObject.m_bDestroyed = true;
                    Unindex(s_byName, t.gameObject.name, t.gameObject);
                    Unindex(s_byTag, t.gameObject.tag, t.gameObject);
                }
                if (go.transform.m_parent != null) go.transform.m_parent.m_children.Remove(go.transform);
                s_roots.Remove(go);
            }
            else if (obj is Component c)
            {
                if (c is MonoBehaviour mb && mb.m_bAwake)
                {
                    if (mb.enabled && mb.gameObject.activeInHierarchy) mb.CallMethod("OnDisable");
                    mb.CallMethod("OnDestroy");
                }
                c.m_gameObject.m_components.Remove(c);
                c.m_bDestroyed = true;
            }
            else obj.m_bDestroyed = true;
        }

        // ---- scenes and prefabs ----
        public static bool HasScene(string name) => s_scenes.ContainsKey(name);

        /// <summary>Unloads the scene that is loaded and builds the named one; its objects all
        /// exist before the first Awake runs.</summary>
        public static void LoadScene(string name)
        {
            if (!s_scenes.TryGetValue(name, out var build)) throw new ArgumentException("no scene " + name);
            foreach (var root in s_roots.ToList()) DestroyNow(root);
            s_roots.Clear();
            s_behaviours.RemoveAll(b => b.m_bDestroyed || b.gameObject.m_bDestroyed);
            s_invokes.Clear();
            s_routines.Clear();
            s_tickers.Clear();
            ActiveScene = name;
            bool prev = Loading;
            Loading = true;
            try { build(); }
            finally { Loading = prev; }
            WakeScene();
        }

        internal static GameObject LoadPrefab(string path)
        {
            if (s_prefabs.TryGetValue(path, out var go) && go) return go;
            if (!s_prefabBuilders.TryGetValue(path, out var build)) return null;
            bool prev = BuildingPrefab;
            BuildingPrefab = true;
            try { go = build(); }
            finally { BuildingPrefab = prev; }
            s_prefabs[path] = go;
            return go;
        }

        /// <summary>Forgets the prefabs built so far (a stand-in's loaded assets), for a new run.</summary>
        public static void ResetAssets() { s_prefabs.Clear(); Resources.ClearCache(); }

        internal static GameObject Clone(GameObject original, Func<GameObject, GameObject> build)
        {
            bool prev = Loading;
            Loading = true;
            GameObject clone;
            try { clone = build(original); }
            finally { Loading = prev; }
            if (!prev && clone.activeInHierarchy) Activate(clone);
            return clone;
        }

        // ---- the frame ----
        /// <summary>Runs one frame of dt seconds of real time.</summary>
        public static void Step(float dt)
        {
            FrameCount++;
            Time.Advance(dt);

            var snapshot = s_behaviours.Where(b => b.gameObject.InScene && b.m_bAwake).ToList();
            foreach (var mb in snapshot)
                if (!mb.m_bStarted && Live(mb)) { mb.m_bStarted = true; mb.CallMethod("Start"); }
            foreach (var mb in snapshot)
                if (mb.m_bStarted && Live(mb)) mb.CallMethod("Update");

            foreach (var inv in s_invokes.Where(i => i.due <= Time.time).OrderBy(i => i.due).ToList())
            {
                s_invokes.Remove(inv);
                if (inv.mb) inv.mb.CallMethod(inv.name);
            }

            foreach (var r in s_routines.ToList())
                if (!r.endOfFrame && (r.wait == null || r.wait()) && s_routines.Contains(r)) Advance(r);

            // Physics runs once a frame, after Update and coroutines, with the whole frame's
            // scaled delta, whereas Unity steps physics in fixed steps before Update.
            Physics2D.Step(Time.deltaTime);

            foreach (var t in s_tickers.ToList())
            {
                bool keep;
                try { keep = t(); }
                catch (Exception e) { Exceptions.Add(e); OnLog("[exception] ticker: " + e); keep = false; }
                if (!keep) s_tickers.Remove(t);
            }

            foreach (var mb in snapshot)
                if (mb.m_bStarted && Live(mb)) mb.CallMethod("LateUpdate");

            // end of frame
            foreach (var r in s_routines.Where(r => r.endOfFrame).ToList()) Advance(r);
            while (s_destroyQueue.Count > 0)
            {
                var list = s_destroyQueue.ToList();
                s_destroyQueue.Clear();
                foreach (var o in list) DestroyNow(o);
            }
            s_behaviours.RemoveAll(b => b.m_bDestroyed);
            Input.EndFrame();
            AsyncOperation.Tick();
        }

        static bool Live(MonoBehaviour mb) => !mb.m_bDestroyed && mb.enabled && mb.gameObject.InScene && mb.gameObject.activeInHierarchy;
    }

    internal static class Cloner
    {
        static readonly HashSet<Type> s_engineBases = new HashSet<Type> { typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour), typeof(Transform) };

        internal static GameObject RootOf(Object o) => o is Component c ? c.gameObject : (GameObject)o;

        internal static Object Clone(Object original, Vector3? pos, Quaternion? rot)
        {
            GameObject src = RootOf(original);
            var map = new Dictionary<Object, Object>();
            GameObject clone = Runtime.Clone(src, s =>
            {
                GameObject root = Copy(s, map);
                foreach (var pair in map.ToList())
                    if (pair.Key is Component oc) CopyFields(oc, (Component)pair.Value, map);
                root.name = src.name + "(Clone)";
                if (pos.HasValue) root.transform.position = pos.Value;
                if (rot.HasValue) root.transform.rotation = rot.Value;
                return root;
            });
            return map[original];
        }

        static GameObject Copy(GameObject src, Dictionary<Object, Object> map)
        {
            bool prevPrefab = Runtime.BuildingPrefab;
            Runtime.BuildingPrefab = false;
            var go = src.transform is RectTransform ? new GameObject(src.name, typeof(RectTransform)) : new GameObject(src.name);
            Runtime.BuildingPrefab = prevPrefab;
            go.tag = src.tag;
            go.layer = src.layer;
            go.m_bActiveSelf = src.m_bActiveSelf;
            map[src] = go;
            map[src.transform] = go.transform;
            go.transform.localPosition = src.transform.localPosition;
            go.transform.localRotation = src.transform.localRotation;
            go.transform.localScale = src.transform.localScale;
            foreach (var c in src.m_components.Skip(1))
            {
                var nc = (Component)Activator.CreateInstance(c.GetType(), true);
                nc.m_gameObject = go;
                go.m_components.Add(nc);
                if (nc is MonoBehaviour mb) Runtime.RegisterBehaviour(mb);
                map[c] = nc;
            }
            foreach (var child in src.transform.m_children.ToList())
            {
                GameObject cc = Copy(child.gameObject, map);
                Runtime.RemoveRoot(cc);
                cc.transform.m_parent = go.transform;
                go.transform.m_children.Add(cc.transform);
            }
            return go;
        }

        static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
        {
            if (src is Behaviour sb) ((Behaviour)dst).enabled = sb.enabled;
            bool engine = src.GetType().Assembly == typeof(Object).Assembly;
            for (Type t = src.GetType(); t != null && !s_engineBases.Contains(t); t = t.BaseType)
            {
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsNotSerialized || f.IsLiteral) continue;
                    bool serialized = engine || t.Assembly == typeof(Object).Assembly || f.IsPublic || f.IsDefined(typeof(SerializeField));
                    if (!serialized) continue;
                    f.SetValue(dst, CopyValue(f.GetValue(src), map));
                }
            }
        }

        static object CopyValue(object v, Dictionary<Object, Object> map)
        {
            switch (v)
            {
                case null: return null;
                case Object o: return map.TryGetValue(o, out var n) ? n : o;
                case Events.UnityEventBase e: return e.CopyWith(x => CopyValue(x, map));
                case Array a:
                    var na = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                    for (int i = 0; i < a.Length; i++) na.SetValue(CopyValue(a.GetValue(i), map), i);
                    return na;
                case IList l when v.GetType().IsGenericType:
                    var nl = (IList)Activator.CreateInstance(v.GetType());
                    foreach (var x in l) nl.Add(CopyValue(x, map));
                    return nl;
                // Any other reference, such as an instance of a serializable plain class, is
                // shared by the original and the copy, whereas Unity's Instantiate gives the copy
                // its own instance.
                default: return v;
            }
        }
    }
}
