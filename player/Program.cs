// The start program: does the engine's part and no more. It loads the first scene, runs frames at
// 30 a second and takes one command a line from standard input (see README.md).
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class GamePlayer
{
    public const float FrameTime = 1f / 30;
    readonly TextWriter m_out;

    /// <summary>
    /// The data folder, persistentDataPath, quit flag, time scale, assets and scene registration
    /// are all set before Runtime.LoadScene runs. The first scene therefore loads with them in
    /// place. GetFullPath turns a relative --data folder into an absolute path.
    /// </summary>
    public GamePlayer(string strFirstScene, string strDataDir, TextWriter output)
    {
        m_out = output;
        Directory.CreateDirectory(strDataDir);
        Application.persistentDataPath = Path.GetFullPath(strDataDir);
        Application.ResetQuit();
        Time.timeScale = 1;
        Runtime.ResetAssets();
        GameScenes.Register();
        Runtime.LoadScene(strFirstScene);
    }

    public bool Quit => Application.IsQuitting;

    /// <summary>Plays that much game time, 30 frames a second.</summary>
    public void Wait(float fSeconds)
    {
        // The time is rounded to whole frames: 1 s gives 30 frames, 0.5 s gives 15, and 0.01 s
        // (0.3 frames) gives none.
        int frames = (int)Math.Round(fSeconds / FrameTime);
        // The loop stops at the frame that quits the app.
        for (int i = 0; i < frames && !Quit; i++) Runtime.Step(FrameTime);
    }

    /// <summary>Runs one command; false once the app has quit.</summary>
    public bool Execute(string line)
    {
        // Only the first space splits the line, so "click Canvas/Play Button" gives command
        // "click" and argument "Canvas/Play Button". A blank line gives command "".
        string[] parts = line.Trim().Split(new[] { ' ' }, 2);
        string cmd = parts[0], arg = parts.Length > 1 ? parts[1].Trim() : "";
        switch (cmd)
        {
            // A "#" needs a space after it to count as a comment. "#note" reaches default as an
            // unknown command.
            case "": case "#": break;
            case "wait":
                // A missing or non-numeric argument throws from float.Parse. The invariant culture
                // makes "0.5" read the same on every machine.
                float seconds = float.Parse(arg, CultureInfo.InvariantCulture);
                // While paused, wait sleeps in real time and steps no frames, so game time stands
                // still.
                if (m_bPaused) System.Threading.Thread.Sleep((int)(seconds * 1000));
                else Wait(seconds);
                break;
            case "click": Click(arg); break;
            case "tap": Tap(arg); break;
            case "drag": Drag(float.Parse(arg, CultureInfo.InvariantCulture)); break;
            case "key":
                if (arg != "escape") { m_out.WriteLine("key: only escape"); break; }
                Input.PressKey(KeyCode.Escape);
                // One frame runs so that scripts see the press before the next command.
                Runtime.Step(FrameTime);
                break;
            case "pause":
                m_bPaused = true;
                // Pause is sent before focus loss, and resume sends the two in reverse order.
                // Resume then steps one frame so that scripts react at once.
                Broadcast("OnApplicationPause", true);
                Broadcast("OnApplicationFocus", false);
                break;
            case "resume":
                m_bPaused = false;
                Broadcast("OnApplicationPause", false);
                Broadcast("OnApplicationFocus", true);
                Runtime.Step(FrameTime);
                break;
            case "show": m_out.WriteLine(Show(arg)); break;
            case "quit": Application.Quit(); break;
            default: m_out.WriteLine("unknown command: " + cmd); break;
        }
        // Returns false when this command, or a frame it stepped, quit the app. That ends Main's
        // loop.
        return !Quit;
    }

    bool m_bPaused;

    void Broadcast(string strMessage, bool bValue)
    {
        // Distinct sends each object the message once, even if it has several scripts, because
        // SendMessage already reaches all of them. ToList fixes the set first, so handlers that
        // add or destroy scripts don't change the loop.
        foreach (var go in Runtime.AllBehaviours<MonoBehaviour>().Select(mb => mb.gameObject).Distinct().ToList())
            if (go.activeInHierarchy) go.SendMessage(strMessage, bValue);
    }

    /// <summary>Presses the UI button at PATH, as the scene wires it.</summary>
    public void Click(string strPath)
    {
        GameObject obj = GameObject.Find(strPath);
        Button btn = obj != null ? obj.GetComponent<Button>() : null;
        if (btn == null || !btn.enabled || !btn.interactable) { m_out.WriteLine("click " + strPath + ": no active button"); return; }
        // The topmost touchable image at the button's position must be the button or lie inside
        // it, or the click is refused. With no touchable image there, the click goes ahead.
        GameObject top = TopAt(obj.transform.position);
        if (top != null && top != obj && !top.transform.IsChildOf(obj.transform)) { m_out.WriteLine("click " + strPath + ": covered by " + top.name); return; }
        btn.onClick.Invoke();
        Runtime.Step(FrameTime);
    }

    /// <summary>The UI object a touch at this screen point lands on: the last drawn image that
    /// takes touches and holds the point.</summary>
    static GameObject TopAt(Vector3 p)
    {
        GameObject top = null;
        // Later matches overwrite top, so the last one in Runtime.AllObjects order wins.
        foreach (GameObject go in Runtime.AllObjects())
        {
            Image img = go.GetComponent<Image>();
            if (img == null || !img.enabled || !img.raycastTarget || !go.activeInHierarchy) continue;
            Vector2 size = SizeOf((RectTransform)go.transform);
            Vector3 c = go.transform.position;
            // The box is centred on position and ignores rotation, scale and z. For example,
            // position (100, 50) with size (40, 20) holds x from 80 to 120 and y from 40 to 60.
            if (Math.Abs(p.x - c.x) <= size.x / 2 && Math.Abs(p.y - c.y) <= size.y / 2) top = go;
        }
        return top;
    }

    /// <summary>A size of 0 stretches to the parent's.</summary>
    static Vector2 SizeOf(RectTransform rt)
    {
        Vector2 size = rt.sizeDelta;
        // One zero dimension takes the whole parent size: (0, 30) under a (200, 100) parent gives
        // (200, 100). With no RectTransform parent, the zero stays.
        if ((size.x == 0 || size.y == 0) && rt.parent is RectTransform parent) return SizeOf(parent);
        return size;
    }

    /// <summary>Touches the world object at PATH: its enabled collider gets OnMouseDown.</summary>
    public void Tap(string strPath)
    {
        GameObject obj = GameObject.Find(strPath);
        // Only an enabled Collider2D makes the object touchable. OnMouseDown then goes to every
        // script on the object.
        Collider2D col = obj != null ? obj.GetComponents<Collider2D>().FirstOrDefault(c => c.enabled) : null;
        if (col == null) { m_out.WriteLine("tap " + strPath + ": nothing to touch"); return; }
        obj.SendMessage("OnMouseDown");
        Runtime.Step(FrameTime);
    }

    /// <summary>A finger goes down mid-screen, moves PIXELS up (negative: down) over ten frames, and lifts.</summary>
    public void Drag(float fPixels)
    {
        // With fPixels 100, the finger goes down at the centre and passes 10, 20 … 100 pixels up
        // over ten frames. It lifts at 100, for twelve frames in all.
        Vector3 pos = new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
        Input.SetMouse(true, pos);
        Runtime.Step(FrameTime);
        for (int i = 1; i <= 10; i++)
        {
            Input.SetMouse(true, pos + new Vector3(0, fPixels * i / 10, 0));
            Runtime.Step(FrameTime);
        }
        Input.SetMouse(false, pos + new Vector3(0, fPixels, 0));
        Runtime.Step(FrameTime);
    }

    public static string Show(string strPath)
    {
        GameObject obj = GameObject.Find(strPath);
        // GameObject.Find sees only active objects, so an inactive object also prints "not
        // active".
        if (obj == null) return strPath + ": not active";
        // Text wins over TextMeshPro. With neither, no text field is printed.
        string text = obj.GetComponent<Text>()?.text ?? obj.GetComponent<TMPro.TextMeshPro>()?.text;
        // Only direct children with activeSelf set are listed, in child order.
        var children = obj.transform.Cast<Transform>().Where(t => t.gameObject.activeSelf).Select(t => t.name);
        return strPath + ": active" + (text != null ? " text=\"" + text + "\"" : "") + " children=[" + string.Join(", ", children) + "]";
    }

    public static int Main(string[] args)
    {
        string strScene = "Loading", strData = Path.Combine(Directory.GetCurrentDirectory(), "data");
        for (int i = 0; i < args.Length; i++)
        {
            // Any other argument sets the scene, and the last one wins. A trailing "--data" with
            // no folder after it becomes the scene name.
            if (args[i] == "--data" && i + 1 < args.Length) strData = args[++i];
            else strScene = args[i];
        }
        var player = new GamePlayer(strScene, strData, Console.Out);
        string line;
        while ((line = Console.In.ReadLine()) != null)
        {
            // This flushes what the previous command wrote before the next one runs.
            Console.Out.Flush();
            if (!player.Execute(line)) break;
        }
        return 0;
    }
}
