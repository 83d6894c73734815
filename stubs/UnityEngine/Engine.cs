// Stand-in for the Unity engine (Unity cannot run here): the host side that loads scenes, runs frames
// and feeds input. Used by the example and the tests only; the game's scripts never call it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>One thing the last OnGUI pass drew: texture, label or button, its absolute rect and its name.</summary>
    public record struct GuiDraw(string kind, Rect rect, string name)
    {
        public override string ToString() => $"{kind} {rect.x:0.#},{rect.y:0.#} {rect.width:0.#}x{rect.height:0.#} {name}";
    }

    public static class Engine
    {
        /// <summary>Scene builders; the index is the build index that LoadLevel takes.</summary>
        public static readonly List<Action> Scenes = new List<Action>();
        public static readonly List<GuiDraw> Drawn = new List<GuiDraw>();
        /// <summary>The engine's output lines since the host last cleared them.</summary>
        public static readonly List<string> Output = new List<string>();
        public static bool HasQuit { get; internal set; }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Job> jobs = new List<Job>();
        internal static readonly List<(Object target, float due)> destroys = new List<(Object, float)>();
        internal static int frame, pendingLevel = -1;
        internal static Vector2? tap;

        /// <summary>Starts the game afresh at scene n: every object, timer and coroutine is dropped.</summary>
        public static void Load(int n)
        {
            foreach (var o in objects.ToArray()) Kill(o);
            jobs.Clear();
            destroys.Clear();
            frame = 0;
            Time.time = 0;
            pendingLevel = -1;
            HasQuit = false;
            AudioListener.volume = 1;
            Random.rng = new System.Random(0);
            LoadNow(n);
        }

        public static void Tap(float x, float y)
        {
            tap = new Vector2(x, y);
            Input.mouse = new Vector3(x, Screen.height - y, 0);
            Input.mouseDown = true;
            Input.touchList = new[] { new Touch { position = Input.mouse, phase = TouchPhase.Began } };
        }

        public static void Drag(float dx, float dy) =>
            Input.touchList = new[] { new Touch { position = new Vector2(Screen.width / 2f, Screen.height / 2f), deltaPosition = new Vector2(dx, dy), phase = TouchPhase.Moved } };

        public static void Key(KeyCode key) => Input.key = key;

        /// <summary>One frame of 1/60 s of game time.</summary>
        public static void Frame()
        {
            foreach (var b in Behaviours())
                if (!b.started && Live(b))
                {
                    b.started = true;
                    if (Call(b, "Start") is IEnumerator routine) b.StartCoroutine(routine);
                }
            foreach (var b in Behaviours()) if (Live(b)) Call(b, "Update");
            foreach (var j in jobs.ToArray())
            {
                if (!j.owner) jobs.Remove(j);
                else if (jobs.Contains(j) && j.frame < frame && Time.time >= j.due)
                {
                    if (j.routine != null) Step(j);
                    else
                    {
                        if (j.repeat < 0) jobs.Remove(j); else j.due += j.repeat;
                        Call(j.owner, j.name);
                    }
                }
            }
            Drawn.Clear();
            GUI.offset = default;
            foreach (var b in Behaviours()) if (Live(b)) Call(b, "OnGUI");
            foreach (var d in destroys.ToArray())
                if (d.due <= Time.time) { destroys.Remove(d); Kill(d.target); }
            if (pendingLevel >= 0)
            {
                foreach (var o in objects.Where(o => o.transform.parent == null && !o.keep).ToArray()) Kill(o);
                LoadNow(pendingLevel);
                pendingLevel = -1;
            }
            tap = null;
            Input.mouseDown = false;
            Input.touchList = new Touch[0];
            Input.key = KeyCode.None;
            frame++;
            Time.time = frame / 60f;
        }

        internal static void Log(string line) => Output.Add(line);

        static void LoadNow(int n)
        {
            Log("loaded scene " + n);
            Application.loadedLevel = n;
            Scenes[n]();
        }

        static MonoBehaviour[] Behaviours() =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();

        static bool Live(Behaviour b) => b && b.enabled && b.gameObject.activeInHierarchy;

        internal static void Kill(Object target)
        {
            var o = (GameObject)target;
            o.transform.parent = null;
            foreach (var g in o.Tree().ToArray())
            {
                g.destroyed = true;
                g.components.ForEach(k => k.destroyed = true);
                objects.Remove(g);
            }
        }

        /// <summary>Calls a script's method by name, whatever its visibility, with the value or without a parameter.
        /// As in Unity, an exception in a script is logged and the frame goes on.</summary>
        internal static object Call(object target, string method, object value = null)
        {
            var m = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(x => x.Name == method && x.GetParameters().Length <= 1);
            if (m == null) return null;
            try { return m.Invoke(target, m.GetParameters().Length == 1 ? new[] { value } : null); }
            catch (TargetInvocationException e) { Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message); return null; }
        }

        internal static void Step(Job j)
        {
            if (!j.routine.MoveNext() || j.stopped) { jobs.Remove(j); return; }
            j.due = Time.time + ((j.routine.Current as WaitForSeconds)?.seconds ?? 0);
            j.frame = frame;
        }
    }

    /// <summary>A pending Invoke, InvokeRepeating or coroutine of one behaviour.</summary>
    internal class Job
    {
        public MonoBehaviour owner;
        public string name;
        public IEnumerator routine;
        public float due, repeat = -1;
        public int frame;
        public bool stopped;
    }
}
