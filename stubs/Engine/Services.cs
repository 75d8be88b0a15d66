// Stand-in for Unity's services and plain components: Time, Screen, Input, Application, Debug,
// Resources (every image a blank placeholder, prefabs from the scene stand-in), SceneManager with
// async loading, yield instructions, Camera, audio, sprites and renderers, Animator, and 2D
// colliders with a plain fall-and-overlap step that calls OnTriggerEnter2D.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// Supplies the clock, input, logging, assets, camera, audio and 2D physics for the Runtime
    /// loop. Runtime.Step advances Time and runs Physics2D.Step, then calls Input.EndFrame and
    /// AsyncOperation.Tick. Tick completes a pending LoadSceneAsync through Runtime.LoadScene.
    /// </summary>
    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float time { get; private set; }
        public static float unscaledTime { get; private set; }
        internal static void Advance(float dt)
        {
            unscaledDeltaTime = dt;
            deltaTime = dt * timeScale;
            time += deltaTime;
            unscaledTime += dt;
        }
    }

    public static class Screen
    {
        /// <summary>
        /// These are fixed values that can be assigned here, whereas Unity's are read-only and
        /// report the real display.
        /// </summary>
        public static int width = 1080;
        public static int height = 2400;
    }

    public enum KeyCode { None, Escape, Space, Return }

    public static class Input
    {
        static readonly HashSet<KeyCode> s_down = new HashSet<KeyCode>();
        static bool s_mouse, s_mouseDown, s_mouseUp;
        public static Vector3 mousePosition;

        /// <summary>The start program's hand: a key pressed for one frame.</summary>
        public static void PressKey(KeyCode key) => s_down.Add(key);
        /// <summary>The start program's hand: the finger goes down, moves, or lifts.</summary>
        public static void SetMouse(bool pressed, Vector3 pos)
        {
            if (pressed && !s_mouse) s_mouseDown = true;
            if (!pressed && s_mouse) s_mouseUp = true;
            s_mouse = pressed;
            mousePosition = pos;
        }
        public static bool GetKeyDown(KeyCode key) => s_down.Contains(key);
        /// <summary>
        /// Only button 0 is tracked, so other buttons always read false, unlike Unity.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && s_mouseDown;
        public static bool GetMouseButtonUp(int button) => button == 0 && s_mouseUp;
        public static bool GetMouseButton(int button) => button == 0 && s_mouse;
        internal static void EndFrame() { s_down.Clear(); s_mouseDown = false; s_mouseUp = false; }
    }

    public static class Application
    {
        public static string persistentDataPath = System.IO.Path.GetTempPath();
        public static bool IsQuitting { get; private set; }
        /// <summary>
        /// This only sets a flag, whereas Unity's Quit ends the player.
        /// </summary>
        public static void Quit() => IsQuitting = true;
        /// <summary>For a new run in the same process.</summary>
        public static void ResetQuit() => IsQuitting = false;
    }

    public static class Debug
    {
        public static void Log(object message) => Runtime.OnLog("[log] " + message);
        public static void LogError(object message) => Runtime.OnLog("[error] " + message);
        public static void LogWarning(object message) => Runtime.OnLog("[warning] " + message);
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> s_cache = new Dictionary<string, Object>();

        /// <summary>A prefab path gives the prefab; an image or sound path a blank placeholder.</summary>
        public static T Load<T>(string path) where T : Object
        {
            if (typeof(T) == typeof(GameObject)) return Runtime.LoadPrefab(path) as T;
            // Other types give a placeholder for any path and never null, unlike Unity, which
            // returns null when no asset is found.
            if (!s_cache.TryGetValue(path, out var o))
            {
                o = typeof(T) == typeof(Sprite) ? new Sprite() : (Object)Activator.CreateInstance(typeof(T), true);
                o.name = path.Substring(path.LastIndexOf('/') + 1);
                s_cache[path] = o;
            }
            return o as T;
        }
        internal static void ClearCache() => s_cache.Clear();
    }

    public class YieldInstruction { }
    public class WaitForEndOfFrame : YieldInstruction { }
    public class WaitForSeconds : YieldInstruction
    {
        internal float m_seconds;
        public WaitForSeconds(float seconds) { m_seconds = seconds; }
    }

    /// <summary>A scene load in progress: progress rises over frames to 0.9, then the scene is
    /// switched at the end of a frame once activation is allowed.</summary>
    public class AsyncOperation : YieldInstruction
    {
        internal string m_scene;
        public float progress { get; private set; }
        public bool allowSceneActivation = true;
        public bool isDone { get; private set; }

        internal static void Tick()
        {
            var op = Runtime.s_pendingLoad;
            if (op == null) return;
            // Progress rises by 0.05 a frame whatever the scene, whereas Unity's progress follows
            // the real load.
            if (op.progress < 0.9f) op.progress = Math.Min(0.9f, op.progress + 0.05f);
            else if (op.allowSceneActivation)
            {
                Runtime.s_pendingLoad = null;
                op.progress = 1;
                Runtime.LoadScene(op.m_scene);
                op.isDone = true;
            }
        }
    }

    public class Sprite : Object { }

    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
        public int sortingOrder;
        public int sortingLayerID;
        public bool enabled = true;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class Camera : Behaviour
    {
        public bool orthographic = true;
        public float orthographicSize = 9.6f;

        public static Camera main
        {
            get
            {
                foreach (var go in GameObject.FindGameObjectsWithTag("MainCamera"))
                {
                    var c = go.GetComponent<Camera>();
                    if (c != null && c.enabled) return c;
                }
                return null;
            }
        }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float h = orthographicSize, w = h * Screen.width / Screen.height;
            Vector3 c = transform.position;
            return new Vector3(c.x + (p.x / Screen.width * 2 - 1) * w, c.y + (p.y / Screen.height * 2 - 1) * h, c.z + p.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            float h = orthographicSize, w = h * Screen.width / Screen.height;
            Vector3 c = transform.position;
            return new Vector3(((p.x - c.x) / w + 1) / 2 * Screen.width, ((p.y - c.y) / h + 1) / 2 * Screen.height, p.z - c.z);
        }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool mute;
        public bool loop;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying stays true until Stop, and PlayClipAtPoint plays nothing, whereas in Unity a
        /// clip that does not loop stops at its end.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { }
    }

    /// <summary>Holds the parameters that the scripts set; the animations themselves are art.</summary>
    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> m_bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) => m_bools[name] = value;
        public bool GetBool(string name) => m_bools.TryGetValue(name, out var b) && b;
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
    }

    public class PolygonCollider2D : Collider2D { }

    public class Rigidbody2D : Component
    {
        public float gravityScale = 1;
        public float drag;
        public Vector2 velocity;
    }

    /// <summary>A plain fall-and-overlap step: bodies fall under gravity, and a body's box that
    /// starts to overlap another enabled box sends OnTriggerEnter2D to both.</summary>
    public static class Physics2D
    {
        static readonly HashSet<(BoxCollider2D, BoxCollider2D)> s_touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();

        internal static void Step(float dt)
        {
            var bodies = Runtime.AllObjects().Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Rigidbody2D>()).Where(b => b != null).ToList();
            if (bodies.Count == 0) { s_touching.Clear(); return; }
            foreach (var b in bodies)
            {
                Vector2 v = b.velocity;
                v.y -= 9.81f * b.gravityScale * dt;
                v.x /= 1 + b.drag * dt; v.y /= 1 + b.drag * dt;
                b.velocity = v;
                b.transform.position += new Vector3(v.x * dt, v.y * dt, 0);
            }
            var boxes = Runtime.AllObjects().Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<BoxCollider2D>()).Where(c => c.enabled).ToList();
            var now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
            foreach (var b in bodies)
            {
                var mine = b.GetComponent<BoxCollider2D>();
                if (mine == null || !mine.enabled) continue;
                foreach (var other in boxes)
                {
                    // Every overlap counts as a trigger whether or not isTrigger is set, and
                    // bodies pass through each other, whereas Unity sends OnCollisionEnter2D and
                    // blocks bodies when neither collider is a trigger.
                    if (other.gameObject == b.gameObject || !Overlap(mine, other)) continue;
                    now.Add((mine, other));
                    if (s_touching.Contains((mine, other))) continue;
                    Send(other, mine);
                    Send(mine, other);
                }
            }
            s_touching.Clear();
            s_touching.UnionWith(now);
        }

        static void Send(Collider2D to, Collider2D other)
        {
            if (!to || !other) return;
            foreach (var mb in to.gameObject.GetComponents<MonoBehaviour>()) mb.CallMethod("OnTriggerEnter2D", other);
        }

        static bool Overlap(BoxCollider2D a, BoxCollider2D b)
        {
            Vector3 pa = a.transform.position + (Vector3)a.offset, pb = b.transform.position + (Vector3)b.offset;
            Vector3 sa = a.transform.lossyScale, sb = b.transform.lossyScale;
            float wa = Math.Abs(a.size.x * sa.x) / 2, ha = Math.Abs(a.size.y * sa.y) / 2;
            float wb = Math.Abs(b.size.x * sb.x) / 2, hb = Math.Abs(b.size.y * sb.y) / 2;
            return Math.Abs(pa.x - pb.x) <= wa + wb && Math.Abs(pa.y - pb.y) <= ha + hb;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            var op = new AsyncOperation { m_scene = sceneName };
            Runtime.s_pendingLoad = op;
            return op;
        }
        /// <summary>
        /// The scene loads at once, inside the call, whereas Unity completes the load in the next
        /// frame.
        /// </summary>
        public static void LoadScene(string sceneName) => Runtime.LoadScene(sceneName);
    }
}
