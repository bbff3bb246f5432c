// Stand-in for the Unity player: sets the engine stand-in up, creates the first scene's object (AppMain, or the
// MonoBehaviour types named on the command line), runs frames until Application.Quit or the frame limit, and feeds
// the keys and touches typed on standard input to the engine's Input. The engine prints the Debug log.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using UnityEngine;

namespace Player
{
    public static class Player
    {
        const string Usage = "Player [--frames N] [--fps N] [--hierarchy] [MonoBehaviour type ...]; stdin: key <KeyCode> | down <KeyCode> | up <KeyCode> | touch <x> <y> | quit";

        public static int Main(string[] args)
        {
            int frames = 0, fps = 30;
            bool hierarchy = false;
            var typeNames = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--frames" && i + 1 < args.Length) frames = int.Parse(args[++i]);
                else if (args[i] == "--fps" && i + 1 < args.Length) fps = int.Parse(args[++i]);
                else if (args[i] == "--hierarchy") hierarchy = true;
                else if (args[i].StartsWith("-")) { Console.WriteLine(Usage); return 2; }
                else typeNames.Add(args[i]);
            }
            // With no types named, only BraveRix.AppMain is created, on a new empty GameObject.
            // The Unity player instead loads the first scene of the build with all its objects.
            if (typeNames.Count == 0) typeNames.Add("BraveRix.AppMain");

            EngineHost.Reset();
            foreach (string name in typeNames)
            {
                Type type = FindBehaviour(name);
                if (type == null) { Console.WriteLine("No MonoBehaviour named " + name + "\n" + Usage); return 2; }
                new GameObject(type.Name).AddComponent(type);
            }

            var lines = new ConcurrentQueue<string>();
            var reader = new Thread(() => { string line; while ((line = Console.ReadLine()) != null) lines.Enqueue(line); }) { IsBackground = true };
            reader.Start();

            var clock = Stopwatch.StartNew();
            var releases = new List<Action>();
            bool quit = false;
            for (int frame = 0; !quit && (frames == 0 || frame < frames) && !EngineHost.QuitRequested; frame++)
            {
                releases.ForEach(release => release());
                releases.Clear();
                string line;
                while (lines.TryDequeue(out line)) quit |= Feed(line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries), releases);
                EngineHost.Step(1f / fps);
                int wait = (int)((frame + 1) * 1000L / fps - clock.ElapsedMilliseconds);
                if (wait > 0) Thread.Sleep(wait);
            }
            if (hierarchy)
                foreach (Transform t in UnityEngine.Object.FindObjectsOfType<Transform>().Where(t => t.parent == null)) Print(t, "");
            EngineHost.SendApplicationQuit();
            return 0;
        }

        // One typed command: a key pressed for one frame or held, a tap at a screen position, or quit.
        static bool Feed(string[] words, List<Action> releases)
        {
            if (words.Length == 0) return false;
            KeyCode key;
            switch (words[0])
            {
                case "quit":
                    return true;
                case "key":
                case "down":
                case "up":
                    if (words.Length < 2 || !Enum.TryParse(words[1], true, out key)) break;
                    if (words[0] == "up") EngineHost.KeyUp(key);
                    else EngineHost.KeyDown(key);
                    if (words[0] == "key") releases.Add(() => EngineHost.KeyUp(key));
                    return false;
                case "touch":
                    float x, y;
                    if (words.Length < 3 || !float.TryParse(words[1], out x) || !float.TryParse(words[2], out y)) break;
                    var position = new Vector2(x, y);
                    EngineHost.Touch(position, TouchPhase.Began);
                    releases.Add(() => EngineHost.Touch(position, TouchPhase.Ended));
                    return false;
            }
            Console.WriteLine(Usage);
            return false;
        }

        // The scene's objects at exit, as the editor's hierarchy shows them: name, components, children.
        static void Print(Transform t, string indent)
        {
            Console.WriteLine("{0}{1}{2} [{3}]", indent, t.name, t.gameObject.activeSelf ? "" : " (inactive)",
                string.Join(", ", t.GetComponents<Component>().Where(c => !(c is Transform)).Select(c => c.GetType().Name)));
            for (int i = 0; i < t.childCount; i++) Print(t.GetChild(i), indent + "  ");
        }

        static Type FindBehaviour(string name)
        {
            return AppDomain.CurrentDomain.GetAssemblies().Concat(new[] { typeof(Main).Assembly }).Distinct()
                .SelectMany(a => { try { return a.GetTypes(); } catch { return new Type[0]; } })
                .FirstOrDefault(t => typeof(MonoBehaviour).IsAssignableFrom(t) && !t.IsAbstract && (t.FullName == name || t.Name == name));
        }
    }
}
