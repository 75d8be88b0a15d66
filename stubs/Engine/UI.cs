// Stand-in for UnityEngine.UI (Text, Image, Slider, ScrollRect, Button) and UnityEngine.Events:
// holders of what the scripts set, and a button whose onClick calls the handlers the scene wires.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public abstract class UnityEventBase
    {
        internal abstract UnityEventBase CopyWith(Func<object, object> remap);
    }

    /// <summary>Listeners added in code, and persistent calls as the scene wires them: a
    /// script's method by name, with an optional object argument.</summary>
    public class UnityEvent : UnityEventBase
    {
        readonly List<UnityAction> m_listeners = new List<UnityAction>();
        readonly List<(Object target, Func<Object> resolve, string method, Object arg)> m_persistent = new List<(Object, Func<Object>, string, Object)>();

        public void AddListener(UnityAction call) => m_listeners.Add(call);
        public void RemoveAllListeners() => m_listeners.Clear();
        public void AddPersistentListener(Object target, string method, Object arg = null) => m_persistent.Add((target, null, method, arg));
        /// <summary>A handler on a scene object that a prefab finds when it is touched.</summary>
        public void AddPersistentListener(Func<Object> resolve, string method, Object arg = null) => m_persistent.Add((null, resolve, method, arg));

        public void Invoke()
        {
            foreach (var p in m_persistent.ToList())
                if ((p.resolve != null ? p.resolve() : p.target) is MonoBehaviour mb && mb && !mb.CallMethod(p.method, p.arg == null ? new object[0] : new object[] { p.arg }))
                    throw new MissingMethodException(mb.GetType().Name, p.method);
            foreach (var l in m_listeners.ToList()) l();
        }

        internal override UnityEventBase CopyWith(Func<object, object> remap)
        {
            var e = new UnityEvent();
            e.m_listeners.AddRange(m_listeners);
            foreach (var p in m_persistent) e.m_persistent.Add(((Object)remap(p.target), p.resolve, p.method, (Object)remap(p.arg)));
            return e;
        }
    }
}

namespace UnityEngine.EventSystems
{
    using UnityEngine.Events;

    /// <summary>Reports a touch on its object's collider to the handlers the scene wires.</summary>
    public class EventTrigger : MonoBehaviour
    {
        public UnityEvent pointerClick = new UnityEvent();
        void OnMouseDown() => pointerClick.Invoke();
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Graphic : Behaviour
    {
        public Color color = Color.white;
        public bool raycastTarget = true;
    }

    public class Text : Graphic
    {
        public string text = "";
        public int fontSize = 30;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        public float fillAmount = 1;
        public void SetNativeSize() { }
    }

    public class Slider : Behaviour
    {
        public float minValue = 0;
        public float maxValue = 1;
        float m_value;
        public float value { get => m_value; set => m_value = Math.Max(minValue, Math.Min(maxValue, value)); }
    }

    public class ScrollRect : Behaviour
    {
        public float horizontalNormalizedPosition;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
        public UnityEvent onClick = new UnityEvent();
    }
}
