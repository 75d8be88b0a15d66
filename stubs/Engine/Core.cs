// Stand-in for Unity's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): Unity's null rules for destroyed objects, Find by path and tag
// (active objects only), Instantiate copying a whole hierarchy, Destroy at the end of the frame,
// and the lifecycle messages that the Runtime (Runtime.cs) sends.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)] public class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }

    public class Object
    {
        string m_name = "";
        internal bool m_bDestroyed;

        public virtual string name { get => m_name; set => m_name = value; }

        public override string ToString() => name;
        public override bool Equals(object o) => ReferenceEquals(this, o) || (o == null && m_bDestroyed);
        public override int GetHashCode() => base.GetHashCode();

        static bool IsNull(Object o) => ReferenceEquals(o, null) || o.m_bDestroyed;
        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !IsNull(o);

        public static void Destroy(Object obj) { if (obj) Runtime.QueueDestroy(obj); }
        /// <summary>
        /// The delay t is ignored here, and the object is queued at once, as by Destroy(obj). Unity
        /// destroys it only after t seconds.
        /// </summary>
        public static void Destroy(Object obj, float t) { if (obj) Runtime.QueueDestroy(obj); }
        /// <summary>
        /// This does nothing in this stub. In Unity, the object survives scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object obj) { }

        public static T Instantiate<T>(T original) where T : Object => (T)Cloner.Clone(original, null, null);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
            => (T)Cloner.Clone(original, position, rotation);
        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            T t = (T)Cloner.Clone(original, null, null);
            Cloner.RootOf(t).transform.SetParent(parent, false);
            return t;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> m_components = new List<Component>();
        internal bool m_bActiveSelf = true;
        internal bool m_bPrefab;
        string m_tag = "Untagged";
        public int layer;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name, params Type[] components)
        {
            m_bPrefab = Runtime.BuildingPrefab;
            base.name = name;
            var tr = components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
            tr.m_gameObject = this;
            m_components.Add(tr);
            Runtime.Register(this);
            foreach (var t in components)
                if (!typeof(Transform).IsAssignableFrom(t)) AddComponent(t);
        }

        public override string name
        {
            get => base.name;
            set { Runtime.Rename(this, base.name, value); base.name = value; }
        }
        public string tag
        {
            get => m_tag;
            set { Runtime.Retag(this, m_tag, value); m_tag = value; }
        }
        public bool CompareTag(string t) => m_tag == t;
        public Transform transform => (Transform)m_components[0];
        public GameObject gameObject => this;
        public bool activeSelf => m_bActiveSelf;
        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = transform; t != null; t = t.m_parent)
                    if (!t.m_gameObject.m_bActiveSelf || t.m_gameObject.m_bDestroyed) return false;
                return true;
            }
        }
        internal bool InScene => !m_bPrefab && !m_bDestroyed;

        public void SetActive(bool value)
        {
            if (m_bActiveSelf == value) return;
            bool wasActive = activeInHierarchy;
            m_bActiveSelf = value;
            bool isActive = activeInHierarchy;
            if (!InScene || Runtime.Loading || wasActive == isActive) return;
            if (isActive) Runtime.Activate(this);
            else Runtime.Deactivate(this);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.m_gameObject = this;
            m_components.Add(c);
            if (c is MonoBehaviour mb) Runtime.RegisterBehaviour(mb);
            if (InScene && !Runtime.Loading && activeInHierarchy && c is MonoBehaviour m) Runtime.Wake(m);
            return c;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (var c in m_components) if (c is T t && !c.m_bDestroyed) return t;
            return null;
        }
        public Component GetComponent(Type type) => m_components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.m_bDestroyed);
        public T[] GetComponents<T>() where T : class => m_components.Where(c => !c.m_bDestroyed).OfType<T>().ToArray();
        public T GetComponentInChildren<T>() where T : class => transform.GetComponentInChildren<T>();
        public T GetComponentInChildren<T>(bool includeInactive) where T : class => transform.GetComponentInChildren<T>(includeInactive);
        public T[] GetComponentsInChildren<T>() where T : class => transform.GetComponentsInChildren<T>();

        public void SendMessage(string methodName)
        {
            // A message that no script handles is skipped silently here. Unity's default option
            // logs an error when a message has no receiver.
            foreach (var mb in m_components.OfType<MonoBehaviour>().ToList()) mb.CallMethod(methodName);
        }
        public void SendMessage(string methodName, object value)
        {
            // Only a one-parameter method receives this call. Unity also calls a same-named method
            // with no parameters and drops the value.
            foreach (var mb in m_components.OfType<MonoBehaviour>().ToList()) mb.CallMethod(methodName, value);
        }

        /// <summary>An active object by name, or by a path "a/b" of names, b's parent being a.</summary>
        public static GameObject Find(string name) => Runtime.Find(name);
        public static GameObject FindWithTag(string tag) => Runtime.FindWithTag(tag);
        public static GameObject FindGameObjectWithTag(string tag) => Runtime.FindWithTag(tag);
        public static GameObject[] FindGameObjectsWithTag(string tag) => Runtime.FindAllWithTag(tag);
    }

    public class Component : Object
    {
        internal GameObject m_gameObject;
        public GameObject gameObject => m_gameObject;
        public Transform transform => m_gameObject.transform;
        public override string name { get => m_gameObject.name; set => m_gameObject.name = value; }
        public string tag { get => m_gameObject.tag; set => m_gameObject.tag = value; }
        public bool CompareTag(string t) => m_gameObject.CompareTag(t);
        public T GetComponent<T>() where T : class => m_gameObject.GetComponent<T>();
        public T[] GetComponents<T>() where T : class => m_gameObject.GetComponents<T>();
        public T GetComponentInChildren<T>() where T : class => transform.GetComponentInChildren<T>();
        public T[] GetComponentsInChildren<T>() where T : class => transform.GetComponentsInChildren<T>();
        public void SendMessage(string methodName) => m_gameObject.SendMessage(methodName);
        public void SendMessage(string methodName, object value) => m_gameObject.SendMessage(methodName, value);
    }

    public class Behaviour : Component
    {
        bool m_bEnabled = true;
        public bool enabled
        {
            get => m_bEnabled;
            set
            {
                if (m_bEnabled == value) return;
                m_bEnabled = value;
                if (this is MonoBehaviour mb && gameObject.InScene && !Runtime.Loading && gameObject.activeInHierarchy && mb.m_bAwake)
                    mb.CallMethod(value ? "OnEnable" : "OnDisable");
            }
        }
        public bool isActiveAndEnabled => enabled && gameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool m_bAwake, m_bStarted;

        public void Invoke(string methodName, float time) => Runtime.AddInvoke(this, methodName, time);
        public void CancelInvoke() => Runtime.CancelInvokes(this, null);
        public void CancelInvoke(string methodName) => Runtime.CancelInvokes(this, methodName);
        public bool IsInvoking(string methodName) => Runtime.IsInvoking(this, methodName);
        public Coroutine StartCoroutine(IEnumerator routine) => Runtime.StartCoroutine(this, routine);
        public void StopAllCoroutines() => Runtime.StopCoroutines(this);
        public static void print(object message) => Debug.Log(message);

        static readonly Dictionary<(Type, string), MethodInfo> s_methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Calls a message method by name (any visibility, no parameters) if the script has it.</summary>
        internal bool CallMethod(string methodName, params object[] args)
        {
            MethodInfo m = FindMethod(GetType(), methodName, args.Length);
            if (m == null) return false;
            try { m.Invoke(this, args); }
            catch (TargetInvocationException e) { Runtime.ReportException(e.InnerException, this, methodName); }
            return true;
        }

        internal static MethodInfo FindMethod(Type type, string methodName, int argCount)
        {
            lock (s_methods)
            {
                if (s_methods.TryGetValue((type, methodName + argCount), out var cached)) return cached;
                MethodInfo found = null;
                for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
                    found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == argCount);
                s_methods[(type, methodName + argCount)] = found;
                return found;
            }
        }
    }

    public class Coroutine { }

    public class Transform : Component, IEnumerable
    {
        internal Transform m_parent;
        internal readonly List<Transform> m_children = new List<Transform>();
        Vector3 m_localPosition = Vector3.zero;
        Quaternion m_localRotation = Quaternion.identity;
        Vector3 m_localScale = Vector3.one;

        public Transform parent
        {
            get => m_parent;
            set => SetParent(value, true);
        }

        public void SetParent(Transform p) => SetParent(p, true);
        public void SetParent(Transform p, bool worldPositionStays)
        {
            Vector3 pos = position; Quaternion rot = rotation; Vector3 scale = lossyScale;
            bool wasActive = gameObject.activeInHierarchy;
            if (m_parent != null) m_parent.m_children.Remove(this);
            else Runtime.RemoveRoot(gameObject);
            m_parent = p;
            if (p != null) p.m_children.Add(this);
            else Runtime.AddRoot(gameObject);
            if (worldPositionStays)
            {
                Vector3 ps = p != null ? p.lossyScale : Vector3.one;
                m_localScale = new Vector3(scale.x / Nz(ps.x), scale.y / Nz(ps.y), scale.z / Nz(ps.z));
                rotation = rot;
                position = pos;
            }
            bool isActive = gameObject.activeInHierarchy;
            if (gameObject.InScene && !Runtime.Loading && wasActive != isActive)
            {
                if (isActive) Runtime.Activate(gameObject); else Runtime.Deactivate(gameObject);
            }
        }

        static float Nz(float v) => Math.Abs(v) < 1e-6f ? 1 : v;

        public int childCount => m_children.Count;
        public Transform GetChild(int index) => m_children[index];
        public IEnumerator GetEnumerator() => m_children.ToList().GetEnumerator();
        /// <summary>A descendant by a path of names "a/b", active or not.</summary>
        public Transform Find(string n)
        {
            Transform t = this;
            foreach (string part in n.Split('/'))
                if ((t = t.m_children.FirstOrDefault(c => c.name == part)) == null) return null;
            return t;
        }
        public Transform root => m_parent == null ? this : m_parent.root;
        public bool IsChildOf(Transform p) => this == p || (m_parent != null && m_parent.IsChildOf(p));

        public Vector3 localPosition { get => m_localPosition; set => m_localPosition = value; }
        public Quaternion localRotation { get => m_localRotation; set => m_localRotation = value; }
        public Vector3 localScale { get => m_localScale; set => m_localScale = value; }
        public Vector3 localEulerAngles { get => m_localRotation.eulerAngles; set => m_localRotation = Quaternion.Euler(value); }

        public Vector3 lossyScale => m_parent == null ? m_localScale : Vector3.Scale(m_parent.lossyScale, m_localScale);

        public Quaternion rotation
        {
            get => m_parent == null ? m_localRotation : m_parent.rotation * m_localRotation;
            set => m_localRotation = m_parent == null ? value : Quaternion.Inverse(m_parent.rotation) * value;
        }
        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }

        public Vector3 position
        {
            get => m_parent == null ? m_localPosition : m_parent.TransformPoint(m_localPosition);
            set => m_localPosition = m_parent == null ? value : m_parent.InverseTransformPoint(value);
        }

        public Vector3 TransformPoint(Vector3 p) => position + rotation * Vector3.Scale(lossyScale, p);
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 v = Quaternion.Inverse(rotation) * (p - position);
            Vector3 s = lossyScale;
            return new Vector3(v.x / Nz(s.x), v.y / Nz(s.y), v.z / Nz(s.z));
        }

        public void Rotate(float x, float y, float z) => m_localRotation = m_localRotation * Quaternion.Euler(x, y, z);
        public void Rotate(Vector3 e) => Rotate(e.x, e.y, e.z);

        /// <summary>Moves in the object's own space, as Unity's default Space.Self.</summary>
        public void Translate(Vector3 t) => position += rotation * t;
        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));

        internal IEnumerable<Transform> SelfAndDescendants()
        {
            yield return this;
            foreach (var c in m_children.ToList())
                foreach (var d in c.SelfAndDescendants()) yield return d;
        }

        public new T GetComponentInChildren<T>() where T : class => GetComponentInChildren<T>(false);
        public T GetComponentInChildren<T>(bool includeInactive) where T : class
        {
            foreach (var t in SelfAndDescendants())
            {
                if (!includeInactive && !t.gameObject.activeInHierarchy) continue;
                T c = t.gameObject.GetComponent<T>();
                if (c != null) return c;
            }
            return null;
        }

        public new T[] GetComponentsInChildren<T>() where T : class =>
            SelfAndDescendants().Where(t => t.gameObject.activeInHierarchy).SelectMany(t => t.gameObject.GetComponents<T>()).ToArray();
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
        /// <summary>
        /// Here anchoredPosition is just localPosition. Unity measures it from the anchors and
        /// pivot.
        /// </summary>
        public Vector2 anchoredPosition { get => localPosition; set => localPosition = value; }
    }
}
