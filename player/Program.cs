// The player: does Unity's part for the game's scripts and no more. It points Application's paths at
// data/, sets MainScene up from its view file (data/StreamingAssets/StandaloneWindows/MainScene/
// MainScene.json), fills the scene's GodConfigManager from data/Config and data/Lua as the editor tool
// would (SetConfigAssets, SetLuaAssets), runs the frame loop, and reads the player's commands from
// standard input:
// A path's part may end in [N] for the N-th (from 0) active child of that name, e.g. Grid/Item(Clone)[1].
//   click <path>          taps the object (NGUI click, or the mouse messages of a world object with a
//                         collider), or the OnGUI button of that text when no object has the path
//   type <path> <text>    sets the text of the UIInput on the object
//   wait <seconds>        lets the frames run that long before the next command
//   show [path]           prints the active hierarchy (or the object's) with label texts, sprite names
//                         and the values of progress bars and sliders
//   quit                  stops (so does the end of the input)
// Options: --dev starts the scene with DevLoginController instead of AuthEntry; --data DIR (default
// ./data); --persistent DIR (Application.persistentDataPath, where PlayerPrefs are kept; default
// DATA/persistent); --host HOST and --port PORT store the dev login's address in PlayerPrefs
// (LAST_DEV_LOGIN_HOST_KEY, LAST_DEV_LOGIN_PORT_KEY) as the login panel would after a login;
// --access URL stores the access server's address (ACCESS_SERVER_HOST_KEY, read by SystemConfig).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using UnityEngine;

namespace Player
{
    public static class Program
    {
        // 玩家设置里的版本号 (Unity 的 bundleVersion)
        private const string Version = "1.0.0";
        private const string SceneName = "MainScene";
        private const float FrameSeconds = 1f / 30f;

        private static string dataPath;
        private static bool dev;

        public static int Main(string[] args)
        {
            Console.OutputEncoding = new UTF8Encoding(false);
            dataPath = Path.GetFullPath("data");
            string persistentPath = null;
            string host = null;
            string port = null;
            string access = null;
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--dev": dev = true; break;
                    case "--data": dataPath = Path.GetFullPath(args[++i]); break;
                    case "--persistent": persistentPath = Path.GetFullPath(args[++i]); break;
                    case "--host": host = args[++i]; break;
                    case "--port": port = args[++i]; break;
                    case "--access": access = args[++i]; break;
                    default:
                        Console.Error.WriteLine("usage: Player [--dev] [--data DIR] [--persistent DIR] [--host HOST] [--port PORT] [--access URL]");
                        return 2;
                }
            }
            if (persistentPath == null)
            {
                persistentPath = Path.Combine(dataPath, "persistent");
            }
            Directory.CreateDirectory(persistentPath);

            Application.SetPaths(dataPath, persistentPath, Path.Combine(dataPath, "StreamingAssets"));
            Application.SetPlatform(RuntimePlatform.WindowsPlayer);
            Application.SetVersion(Version);
            if (host != null)
            {
                PlayerPrefs.SetString("LAST_DEV_LOGIN_HOST_KEY", host);
            }
            if (port != null)
            {
                PlayerPrefs.SetInt("LAST_DEV_LOGIN_PORT_KEY", int.Parse(port));
            }
            if (access != null)
            {
                PlayerPrefs.SetString("ACCESS_SERVER_HOST_KEY", access);
            }

            Application.LevelLoader = LoadScene;
            LoadScene(SceneName);
            Run();
            return 0;
        }

        /// <summary>
        /// Sets the scene up from its view file. The file's root is an inactive holder of the scene's
        /// root objects: the copy is made while nothing wakes, the GodConfigManager is filled, then each
        /// object is moved to the scene's root (Awake and OnEnable run then, in the file's order) and the
        /// entry object chosen by --dev is switched on last.
        /// </summary>
        private static void LoadScene(string level)
        {
            string folder = Path.Combine(Path.Combine(Application.streamingAssetsPath, "StandaloneWindows"), level);
            GameObject scene = UnityEngine.Object.Instantiate(AssetBundle.LoadFromFile(folder).LoadAsset<GameObject>(level));

            GodConfigManager configManager = scene.GetComponentsInChildren<GodConfigManager>(true)[0];
            configManager.SetConfigAssets(LoadTexts("Config"));
            configManager.SetLuaAssets(LoadTexts("Lua"));

            GameObject entry = null;
            List<Transform> objects = new List<Transform>();
            foreach (Transform t in scene.transform)
            {
                objects.Add(t);
            }
            foreach (Transform t in objects)
            {
                if (t.name == "DevLogin" || t.name == "AuthEntry")
                {
                    if (t.name == (dev ? "DevLogin" : "AuthEntry"))
                    {
                        entry = t.gameObject;
                    }
                    else
                    {
                        UnityEngine.Object.Destroy(t.gameObject);
                        continue;
                    }
                }
                t.SetParent(null, false);
            }
            UnityEngine.Object.Destroy(scene);
            entry.SetActive(true);
        }

        private static TextAsset[] LoadTexts(string folder)
        {
            return AssetBundle.LoadFromFile(Path.Combine(dataPath, folder)).LoadAllAssets<TextAsset>();
        }

        /// <summary>
        /// The frame loop, at 30 frames a second of real time; between frames it takes the next
        /// command once the last wait has run out.
        /// </summary>
        private static void Run()
        {
            Queue<string> commands = new Queue<string>();
            Thread reader = new Thread(() =>
            {
                string line;
                while ((line = Console.In.ReadLine()) != null)
                {
                    lock (commands)
                    {
                        commands.Enqueue(line);
                    }
                }
                lock (commands)
                {
                    commands.Enqueue("quit");
                }
            });
            reader.IsBackground = true;
            reader.Start();

            Stopwatch clock = Stopwatch.StartNew();
            double last = 0;
            double waitUntil = 0;
            while (!Application.isQuitting)
            {
                double now = clock.Elapsed.TotalSeconds;
                EngineLoop.Tick((float)(now - last));
                last = now;

                string command = null;
                if (now >= waitUntil)
                {
                    lock (commands)
                    {
                        if (commands.Count > 0)
                        {
                            command = commands.Dequeue();
                        }
                    }
                }
                if (command != null)
                {
                    Console.WriteLine("> " + command);
                    try
                    {
                        double seconds = Execute(command.Trim());
                        if (seconds < 0)
                        {
                            break;
                        }
                        waitUntil = clock.Elapsed.TotalSeconds + seconds;
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("! " + e.Message);
                    }
                }

                double rest = FrameSeconds - (clock.Elapsed.TotalSeconds - now);
                if (rest > 0)
                {
                    Thread.Sleep(TimeSpan.FromSeconds(rest));
                }
            }
            PlayerPrefs.Save();
        }

        /// <summary>Runs one command; returns the seconds to wait before the next, or -1 to quit.</summary>
        private static double Execute(string command)
        {
            int space = command.IndexOf(' ');
            string verb = space < 0 ? command : command.Substring(0, space);
            string rest = space < 0 ? string.Empty : command.Substring(space + 1).Trim();
            switch (verb)
            {
                case "":
                    return 0;
                case "click":
                {
                    GameObject go = Lookup(rest);
                    if (go != null && go.GetComponentInChildren<UIWidget>() == null && go.GetComponent<Collider>() != null)
                    {
                        // A world object, not a widget: Unity's own mouse messages, as a tap on
                        // its collider sends them.
                        go.SendMessage("OnMouseDown", SendMessageOptions.DontRequireReceiver);
                        go.SendMessage("OnMouseUp", SendMessageOptions.DontRequireReceiver);
                    }
                    else if (go != null)
                    {
                        if (!UICamera.Click(go))
                        {
                            Console.WriteLine("! " + rest + " can't be tapped");
                        }
                    }
                    else if (rest.IndexOf('[') >= 0 || rest.IndexOf('/') >= 0)
                    {
                        Console.WriteLine("! no active object " + rest);
                    }
                    else
                    {
                        EngineLoop.ClickButton(rest);
                    }
                    return 0;
                }
                case "type":
                {
                    int cut = rest.IndexOf(' ');
                    string path = cut < 0 ? rest : rest.Substring(0, cut);
                    GameObject go = Find(path);
                    go.GetComponent<UIInput>().value = cut < 0 ? string.Empty : rest.Substring(cut + 1);
                    return 0;
                }
                case "wait":
                    return double.Parse(rest, System.Globalization.CultureInfo.InvariantCulture);
                case "show":
                {
                    StringBuilder text = new StringBuilder();
                    if (rest.Length > 0)
                    {
                        Show(Find(rest), 0, text);
                    }
                    else
                    {
                        foreach (GameObject go in SceneRoots())
                        {
                            Show(go, 0, text);
                        }
                    }
                    Console.Write(text.ToString());
                    return 0;
                }
                case "quit":
                    return -1;
                default:
                    Console.WriteLine("! unknown command " + verb);
                    return 0;
            }
        }

        private static GameObject Find(string path)
        {
            GameObject go = Lookup(path);
            if (go == null)
            {
                throw new ArgumentException("no active object " + path);
            }
            return go;
        }

        /// <summary>GameObject.Find, or the walk of a path whose parts may carry an index [N].</summary>
        private static GameObject Lookup(string path)
        {
            if (path.IndexOf('[') < 0)
            {
                return GameObject.Find(path);
            }
            string[] parts = path.Trim('/').Split('/');
            List<GameObject> level = SceneRoots();
            GameObject go = null;
            foreach (string part in parts)
            {
                int open = part.LastIndexOf('[');
                string name = open < 0 || !part.EndsWith("]") ? part : part.Substring(0, open);
                int index = name == part ? 0 : int.Parse(part.Substring(open + 1, part.Length - open - 2));
                go = null;
                foreach (GameObject candidate in level)
                {
                    if (candidate.name == name && candidate.activeInHierarchy && index-- == 0)
                    {
                        go = candidate;
                        break;
                    }
                }
                if (go == null)
                {
                    return null;
                }
                level = new List<GameObject>();
                foreach (Transform child in go.transform)
                {
                    level.Add(child.gameObject);
                }
            }
            return go;
        }

        private static void Show(GameObject go, int depth, StringBuilder text)
        {
            if (!go.activeSelf)
            {
                return;
            }
            text.Append(' ', depth * 2).Append(go.name);
            UILabel label = go.GetComponent<UILabel>();
            if (label != null)
            {
                text.Append(" \"").Append((label.text ?? string.Empty).Replace("\n", "\\n")).Append('"');
            }
            UISprite sprite = go.GetComponent<UISprite>();
            if (sprite != null)
            {
                text.Append(" [").Append(sprite.spriteName).Append(']');
            }
            UIProgressBar bar = go.GetComponent<UIProgressBar>();
            if (bar != null)
            {
                text.Append(" <").Append(bar.value.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture)).Append('>');
            }
            text.Append('\n');
            foreach (Transform child in go.transform)
            {
                Show(child.gameObject, depth + 1, text);
            }
        }

        /// <summary>
        /// The scene's root objects, as Unity's hierarchy window lists them. The engine stand-in keeps
        /// its scene list to itself, so it is read here by reflection.
        /// </summary>
        private static List<GameObject> SceneRoots()
        {
            FieldInfo field = typeof(GameObject).Assembly.GetType("UnityEngine.Scene")
                .GetField("objects", BindingFlags.Static | BindingFlags.NonPublic);
            List<GameObject> roots = new List<GameObject>();
            foreach (GameObject go in (List<GameObject>)field.GetValue(null))
            {
                if (go.transform.parent == null)
                {
                    roots.Add(go);
                }
            }
            return roots;
        }
    }
}
