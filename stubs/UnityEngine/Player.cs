// Stand-in for Unity's player window: the console player. It builds the registered scenes, runs
// frames of game time (Start, Update, coroutines, OnGUI), takes clicks, presses and drags, and
// prints each screen.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public static class Player
    {
        public const float FrameStep = 0.02f;

        private class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double resumeAt;
            public int frame;
        }

        private static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        private static readonly List<Routine> routines = new List<Routine>();
        private static string pendingLoad;
        private static int frame;

        internal static List<GameObject> scene = new List<GameObject>();
        internal static double time, levelStart;
        internal static bool quit;
        internal static int pendingClick = -1;
        internal static List<Control> recording = new List<Control>();
        internal static List<string> drawing = new List<string>();

        public static string sceneName { get; private set; }
        /// <summary>The controls of the last GUI pass, in order.</summary>
        public static List<Control> controls { get; private set; } = new List<Control>();
        /// <summary>The textures and lines of the last GUI pass.</summary>
        public static List<string> drawn { get; private set; } = new List<string>();
        /// <summary>The sounds played since the screen was last printed.</summary>
        public static readonly List<string> sounds = new List<string>();
        /// <summary>What went wrong since the screen was last printed: script errors, unknown names.</summary>
        public static readonly List<string> messages = new List<string>();

        public static void RegisterScene(string name, Action build) => scenes[name] = build;

        /// <summary>An object that stays out of the scene until it is instantiated.</summary>
        public static GameObject Prefab(string name)
        {
            var prefab = new GameObject(name);
            scene.Remove(prefab);
            return prefab;
        }

        /// <summary>Opens a scene at once, as the editor plays any scene, and runs its first frame.</summary>
        public static void Open(string name)
        {
            quit = false;
            sounds.Clear();
            messages.Clear();
            LoadLevel(name);
            if (pendingLoad != null)
                Build(pendingLoad);
            Frame();
        }

        public static void Wait(float seconds)
        {
            for (var end = time + seconds - FrameStep / 2; time < end && !quit;)
                Frame();
        }

        /// <summary>Clicks control number n of the last screen, then runs a second.</summary>
        public static void Click(int number)
        {
            var control = controls.Find(c => c.number == number);
            if (control == null)
                messages.Add("no control " + number);
            else if (!control.enabled)
                messages.Add("control " + number + " is disabled");
            else
                pendingClick = number;
            Wait(1);
        }

        /// <summary>Clicks the first control with that text, or with that style where its text is blank.</summary>
        public static void Click(string text) =>
            Click(controls.Find(c => c.number >= 0 && (c.text == text || c.text == "" && c.style == text))?.number ?? -1);

        /// <summary>Mouse down and up on the object, then a second.</summary>
        public static void Press(string name)
        {
            var target = Target(name);
            if (target != null)
            {
                Send(target, "OnMouseDown");
                Send(target, "OnMouseUp");
                Send(target, "OnMouseUpAsButton");
            }
            Wait(1);
        }

        /// <summary>Mouse down on the object at its position, a drag to screen pixel (x, y), a release, then a second.</summary>
        public static void Drag(string name, float x, float y)
        {
            var target = Target(name);
            if (target != null)
            {
                Send(target, "OnMouseDown");
                Frame();
                Input.mousePosition = new Vector3(x, y, 0);
                Send(target, "OnMouseDrag");
                Frame();
                Send(target, "OnMouseUp");
            }
            Wait(1);
        }

        /// <summary>An active object by its name, or by the name of the picture that it shows.</summary>
        public static GameObject Find(string name) =>
            scene.Find(o => o.activeSelf && o.name == name) ?? scene.Find(o => o.activeSelf && Picture(o) == name);

        private static string Picture(GameObject o) =>
            o.GetComponent<GUITexture>()?.texture?.name ?? o.GetComponent<SpriteRenderer>()?.sprite?.name;

        private static GameObject Target(string name)
        {
            var target = Find(name);
            if (target == null)
            {
                messages.Add("no object " + name);
                return null;
            }
            var p = target.transform.position;
            var at = target.GetComponent<GUITexture>() != null
                ? new Vector3(p.x * Screen.width, p.y * Screen.height, 0)
                : Camera.main.WorldToScreenPoint(p);
            if (at.x < 0 || at.x > Screen.width || at.y < 0 || at.y > Screen.height)
            {
                messages.Add(name + " is off the screen");
                return null;
            }
            Input.mousePosition = at;
            return target;
        }

        /// <summary>One frame: Start for new scripts, Update, coroutines, a GUI pass, then a pending scene load.</summary>
        public static void Frame()
        {
            frame++;
            time += FrameStep;
            for (var fresh = Scripts().FindAll(s => !s.started); fresh.Count > 0; fresh = Scripts().FindAll(s => !s.started))
                foreach (var script in fresh)
                {
                    script.started = true;
                    Send(script, "Start");
                }
            foreach (var script in Scripts())
                Send(script, "Update");
            foreach (var routine in routines.ToList())
                if (routine.frame < frame && time >= routine.resumeAt - 1e-6)
                    Step(routine);
            recording = new List<Control>();
            drawing = new List<string>();
            GUI.numbered = 0;
            foreach (var script in Scripts())
            {
                GUI.enabled = true;
                GUI.color = new Color(1, 1, 1, 1);
                GUI.matrix = Matrix4x4.identity;
                GUI.areas.Clear();
                GUI.line = 0;
                Send(script, "OnGUI");
            }
            controls = recording;
            drawn = drawing;
            pendingClick = -1;
            if (pendingLoad != null)
                Build(pendingLoad);
        }

        private static List<MonoBehaviour> Scripts() =>
            scene.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(s => s.enabled).ToList();

        private static void Build(string name)
        {
            pendingLoad = null;
            pendingClick = -1;
            routines.Clear();
            scene = new List<GameObject>();
            sceneName = name;
            levelStart = time + FrameStep;
            scenes[name]();
        }

        internal static void LoadLevel(string name)
        {
            if (scenes.ContainsKey(name))
                pendingLoad = name;
            else
                messages.Add("no scene named " + name + ": nothing loads");
        }

        private static void Send(GameObject target, string message)
        {
            foreach (var script in target.components.OfType<MonoBehaviour>().ToList())
                Send(script, message);
        }

        /// <summary>Calls a message method by name, public or not; one that returns IEnumerator runs as a coroutine.</summary>
        private static void Send(MonoBehaviour script, string message)
        {
            var key = (script.GetType(), message);
            if (!methods.TryGetValue(key, out var method))
                methods[key] = method = key.Item1.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            if (method == null)
                return;
            try
            {
                if (method.Invoke(script, null) is IEnumerator routine)
                    StartCoroutine(script, routine);
            }
            catch (TargetInvocationException e)
            {
                Report(script, message, e.InnerException);
            }
        }

        private static void Report(MonoBehaviour script, string where, Exception e)
        {
            var text = "error in " + script.GetType().Name + "." + where + ": " + e.GetType().Name + ": " + e.Message;
            if (!messages.Contains(text))
                messages.Add(text);
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var routine = new Routine { owner = owner, body = body };
            routines.Add(routine);
            Step(routine);
        }

        /// <summary>Runs a coroutine to its next yield: WaitForSeconds resumes after that much game time, anything else next frame.</summary>
        private static void Step(Routine routine)
        {
            routine.frame = frame;
            try
            {
                if (!routine.body.MoveNext())
                    routines.Remove(routine);
                else
                    routine.resumeAt = time + ((routine.body.Current as WaitForSeconds)?.seconds ?? 0);
            }
            catch (Exception e)
            {
                routines.Remove(routine);
                Report(routine.owner, "coroutine", e);
            }
        }

        internal static void PlaySound(AudioClip clip, float volume) =>
            sounds.Add(clip?.name + " at volume " + volume.ToString("0.##", CultureInfo.InvariantCulture));

        /// <summary>The screen as the console prints it; the sounds and messages then start afresh.</summary>
        public static string ScreenText()
        {
            var text = new StringBuilder();
            text.AppendLine("== " + sceneName + ", " + Screen.width + "x" + Screen.height + (Screen.fullScreen ? " full screen ==" : " window =="));
            foreach (var sound in sounds)
                text.AppendLine("sound: " + sound);
            foreach (var o in scene.Where(o => o.activeSelf))
            {
                var label = o.GetComponent<GUIText>();
                if (label != null && label.enabled && label.text != "")
                    text.AppendLine("text " + o.name + ": " + label.text);
                if (o.GetComponent<Canvas>()?.enabled == true)
                    text.AppendLine("canvas: " + o.name);
            }
            foreach (var drawing in drawn)
                text.AppendLine(drawing);
            for (var i = 0; i < controls.Count; i++)
            {
                var line = controls[i].ToString();
                while (controls[i].line != 0 && i + 1 < controls.Count && controls[i + 1].line == controls[i].line)
                    line += "  " + controls[++i];
                text.AppendLine(line);
            }
            foreach (var message in messages)
                text.AppendLine("! " + message);
            sounds.Clear();
            messages.Clear();
            return text.ToString();
        }

        /// <summary>The active objects that show a picture: name, picture, position, shown or hidden.</summary>
        public static string ObjectsText()
        {
            var text = new StringBuilder();
            foreach (var o in scene.Where(o => o.activeSelf))
            {
                Behaviour shows = o.GetComponent<GUITexture>();
                shows = shows ?? o.GetComponent<SpriteRenderer>();
                if (shows != null)
                    text.AppendLine(o.name + " " + Picture(o) + " at " + o.transform.position + (shows.enabled ? " shown" : " hidden"));
            }
            return text.ToString();
        }

        private static bool Number(string word, out float value) =>
            float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);

        /// <summary>Plays from the first scene, one command a line, printing the screen after each.</summary>
        public static void Run(string first, TextReader input, TextWriter output)
        {
            Open(first);
            Wait(1);
            output.Write(ScreenText());
            for (string line; !quit && (line = input.ReadLine()) != null;)
            {
                var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                    continue;
                if (words[0] == "quit")
                    break;
                if (words[0] == "objects")
                {
                    output.Write(ObjectsText());
                    continue;
                }
                if (words.Length == 1 && int.TryParse(words[0], out var number))
                    Click(number);
                else if (words[0] == "press" && words.Length == 2)
                    Press(words[1]);
                else if (words[0] == "drag" && words.Length == 4 && Number(words[2], out var x) && Number(words[3], out var y))
                    Drag(words[1], x, y);
                else if (words[0] == "wait" && words.Length == 2 && Number(words[1], out var seconds))
                    Wait(seconds);
                else
                {
                    output.WriteLine("commands: N (click control N), press OBJECT, drag OBJECT X Y, wait SECONDS, objects, quit");
                    continue;
                }
                output.Write(ScreenText());
            }
        }
    }
}
