// Stand-ins for the engine's plug-ins: TextMeshPro (TMPro), DragonBones (an armature animation
// that is played ends after its time and fires COMPLETE to its listeners), DOTween (shake tweens
// that run their time, then call OnComplete; DOKill), and PolyNav's PolyNavAgent (moves its object
// straight to its destination at maxSpeed).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace TMPro
{
    public class TextMeshPro : Behaviour
    {
        public string text = "";
        public float fontSize = 6;
    }
}

namespace DragonBones
{
    public class EventObject
    {
        public const string COMPLETE = "complete";
        public string type;
    }

    public delegate void ListenerDelegate<T>(string type, T eventObject);

    public class Animation
    {
        internal UnityArmatureComponent m_owner;
        public float timeScale = 1;
        int m_iPlay;

        /// <summary>Plays for the armature's duration, then fires COMPLETE (playTimes 0 loops).</summary>
        public void Play(string animationName, int playTimes = -1)
        {
            int play = ++m_iPlay;
            float left = m_owner.duration * Math.Max(1, playTimes);
            isPlaying = true;
            Runtime.AddTicker(() =>
            {
                if (play != m_iPlay || !m_owner) return false;
                if (!m_owner.gameObject.activeInHierarchy) return true;
                left -= Time.deltaTime * timeScale;
                if (left > 0 || playTimes == 0) return true;
                isPlaying = false;
                m_owner.Dispatch(EventObject.COMPLETE);
                return false;
            });
        }
        public void Stop(string animationName) { m_iPlay++; isPlaying = false; }
        public bool isPlaying { get; private set; }
    }

    public class UnityArmatureComponent : Behaviour
    {
        /// <summary>Seconds one play of the animation takes.</summary>
        public float duration = 1;
        readonly Dictionary<string, List<ListenerDelegate<EventObject>>> m_listeners = new Dictionary<string, List<ListenerDelegate<EventObject>>>();
        Animation m_animation;
        public Animation animation => m_animation ?? (m_animation = new Animation { m_owner = this });

        public void AddDBEventListener(string type, ListenerDelegate<EventObject> listener)
        {
            if (!m_listeners.TryGetValue(type, out var l)) m_listeners[type] = l = new List<ListenerDelegate<EventObject>>();
            l.Add(listener);
        }
        public void RemoveDBEventListener(string type, ListenerDelegate<EventObject> listener)
        {
            if (m_listeners.TryGetValue(type, out var l)) l.Remove(listener);
        }
        internal void Dispatch(string type)
        {
            if (!m_listeners.TryGetValue(type, out var l)) return;
            foreach (var d in l.ToList()) d(type, new EventObject { type = type });
        }
    }
}

namespace DG.Tweening
{
    public class Tweener
    {
        internal Transform m_target;
        internal Action m_onComplete;
        internal bool m_bKilled;
        public Tweener OnComplete(Action action) { m_onComplete = action; return this; }
    }

    public static class ShortcutExtensions
    {
        static readonly List<Tweener> s_tweens = new List<Tweener>();

        static Tweener Shake(Transform target, float duration, Action<float> apply, Action reset)
        {
            var t = new Tweener { m_target = target };
            s_tweens.Add(t);
            float elapsed = 0;
            Runtime.AddTicker(() =>
            {
                if (t.m_bKilled || !target) { s_tweens.Remove(t); return false; }
                elapsed += Time.deltaTime;
                if (elapsed < duration) { apply(1 - elapsed / duration); return true; }
                reset();
                s_tweens.Remove(t);
                t.m_onComplete?.Invoke();
                return false;
            });
            return t;
        }

        public static Tweener DOShakeScale(this Transform target, float duration, float strength = 1, int vibrato = 10, float randomness = 90, bool fadeOut = true)
        {
            Vector3 origin = target.localScale;
            // Here vibrato, randomness and fadeOut are ignored. Each frame adds a fresh random
            // offset that fades linearly to 0, whereas DOTween shapes the shake with those
            // arguments.
            return Shake(target, duration, k => target.localScale = origin + Vector3.one * (strength * k * (UnityEngine.Random.Range(0f, 2f) - 1)), () => target.localScale = origin);
        }

        public static Tweener DOShakeRotation(this Transform target, float duration, Vector3 strength, int vibrato = 10, float randomness = 90, bool fadeOut = true)
        {
            Vector3 origin = target.localEulerAngles;
            return Shake(target, duration, k => target.localEulerAngles = origin + strength * (k * (UnityEngine.Random.Range(0f, 2f) - 1)), () => target.localEulerAngles = origin);
        }

        /// <summary>Stops the target's tweens where they are.</summary>
        public static int DOKill(this Transform target, bool complete = false)
        {
            var list = s_tweens.Where(t => t.m_target == target).ToList();
            foreach (var t in list) { t.m_bKilled = true; s_tweens.Remove(t); if (complete) t.m_onComplete?.Invoke(); }
            return list.Count;
        }
    }
}

/// <summary>PolyNav's agent: walks its object straight to the destination at maxSpeed.</summary>
public class PolyNavAgent : MonoBehaviour
{
    public float maxSpeed = 3.5f;
    /// <summary>
    /// Here mass, accelerationRate and decelerationRate have no effect, and the agent moves at full
    /// maxSpeed from the first frame. PolyNav uses them to steer.
    /// </summary>
    public float mass = 20;
    public float accelerationRate = 2;
    public float decelerationRate = 2;
    public float stoppingDistance = 0.1f;
    public Vector2 primeGoal;
    public bool hasPath { get; private set; }

    public bool SetDestination(Vector2 goal)
    {
        primeGoal = goal;
        hasPath = true;
        return true;
    }

    public void Stop() => hasPath = false;

    public float remainingDistance => hasPath ? Vector3.Distance(transform.position, new Vector3(primeGoal.x, primeGoal.y, transform.position.z)) : 0;

    void Update()
    {
        if (!hasPath) return;
        Vector3 goal = new Vector3(primeGoal.x, primeGoal.y, transform.position.z);
        transform.position = Vector3.MoveTowards(transform.position, goal, maxSpeed * Time.deltaTime);
        if (Vector3.Distance(transform.position, goal) <= stoppingDistance) hasPath = false;
    }
}
