// Stand-in for the Unity engine (not the engine itself): screen, time, log, quit, saved prefs,
// resources, immediate-mode GUI, touch input and audio, with only the members that src/ and the
// other stubs call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Screen
    {
        public static int width { get; set; } = 960;
        public static int height { get; set; } = 640;
    }

    public static class Time
    {
        public static float timeScale { get; set; } = 1;
        /// <summary>Scaled seconds of the current frame: 0 while timeScale is 0.</summary>
        public static float deltaTime { get; internal set; }
        /// <summary>Scaled seconds since the run began.</summary>
        public static float time { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        public static void Quit()
        {
            Console.WriteLine("Application.Quit");
            EngineLoop.quitRequested = true;
        }
    }

    /// <summary>
    /// Whole numbers kept by key in a plain file, PlayerPrefs.txt, so they survive a restart. Its
    /// folder is a setting: the JIGSAW_PREFS_DIR variable, or Folder, which tests point at a
    /// fresh folder.
    /// </summary>
    public static class PlayerPrefs
    {
        static string folder = Environment.GetEnvironmentVariable("JIGSAW_PREFS_DIR")
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "JigsawPuzzle");
        static Dictionary<string, int> values;

        public static string Folder
        {
            get { return folder; }
            set
            {
                folder = value;
                values = null;
            }
        }

        static string FilePath
        {
            get { return Path.Combine(folder, "PlayerPrefs.txt"); }
        }

        static Dictionary<string, int> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, int>();
                    if (File.Exists(FilePath))
                    {
                        foreach (string line in File.ReadAllLines(FilePath))
                        {
                            string[] pair = line.Split('\t');
                            values[pair[0]] = int.Parse(pair[1]);
                        }
                    }
                }
                return values;
            }
        }

        public static int GetInt(string key, int defaultValue)
        {
            int value;
            return Values.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
        }

        public static void Save()
        {
            Directory.CreateDirectory(folder);
            File.WriteAllLines(FilePath, Values.Select(pair => pair.Key + "\t" + pair.Value));
        }

        internal static void Reload()
        {
            values = null;
        }
    }

    public class Texture : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class TextAsset : Object
    {
        public string text;
    }

    public class GUISkin : Object
    {
    }

    /// <summary>
    /// Loads by path, without extension, from the Resources folder that the build copies beside
    /// the program: .png is a Texture, .wav an AudioClip, .txt a TextAsset, .guiskin a GUISkin and
    /// .prefab a prefab whose lines name its components (# starts a comment). A path with nothing
    /// there gives null, and a line that names it.
    /// </summary>
    public static class Resources
    {
        static Dictionary<string, string> files;
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            Object asset;
            if (!loaded.TryGetValue(path, out asset))
            {
                string file;
                if (!Files.TryGetValue(path, out file))
                {
                    Debug.Log("Resources: nothing at \"" + path + "\"");
                    return null;
                }
                asset = Read(path, file);
                loaded[path] = asset;
            }
            return systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
        }

        static Dictionary<string, string> Files
        {
            get
            {
                if (files == null)
                {
                    string root = Path.Combine(AppContext.BaseDirectory, "Resources");
                    files = Directory.EnumerateFiles(root, "*", SearchOption.AllDirectories)
                        .ToDictionary(file => Path.ChangeExtension(Path.GetRelativePath(root, file), null).Replace('\\', '/'));
                }
                return files;
            }
        }

        static Object Read(string path, string file)
        {
            switch (Path.GetExtension(file))
            {
                case ".txt":
                    return new TextAsset { name = path, text = File.ReadAllText(file) };
                case ".wav":
                    return new AudioClip { name = path };
                case ".guiskin":
                    return new GUISkin { name = path };
                case ".prefab":
                    GameObject prefab = new GameObject(Path.GetFileName(path)) { isAsset = true };
                    foreach (string line in File.ReadAllLines(file))
                    {
                        if (line.Trim().Length > 0 && !line.StartsWith("#"))
                        {
                            prefab.AddComponent(typeof(Resources).Assembly.GetType(line.Trim(), true));
                        }
                    }
                    return prefab;
                default:
                    return new Texture { name = path };
            }
        }
    }

    /// <summary>Records what is drawn each frame, so that the host can show it.</summary>
    public static class GUI
    {
        public struct Drawing
        {
            public Rect rect;
            public Texture image;
            /// <summary>The part of the image drawn, in fractions of it from the bottom left.</summary>
            public Rect texCoords;
            public int depth;
        }

        /// <summary>The drawings of the last frame, in screen pixels from the top left, from the
        /// back to the front.</summary>
        public static readonly List<Drawing> drawings = new List<Drawing>();
        static readonly Stack<Vector2> groups = new Stack<Vector2>();

        public static GUISkin skin { get; set; }
        /// <summary>Drawings at a lower depth lie over those at a higher one.</summary>
        public static int depth { get; set; }

        static Vector2 Offset
        {
            get { return groups.Count > 0 ? groups.Peek() : new Vector2(0, 0); }
        }

        public static void BeginGroup(Rect position)
        {
            groups.Push(new Vector2(Offset.x + position.x, Offset.y + position.y));
        }

        public static void EndGroup()
        {
            groups.Pop();
        }

        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend)
        {
            DrawTextureWithTexCoords(position, image, new Rect(0, 0, 1, 1));
        }

        public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords)
        {
            Rect onScreen = new Rect(Offset.x + position.x, Offset.y + position.y, position.width, position.height);
            drawings.Add(new Drawing { rect = onScreen, image = image, texCoords = texCoords, depth = depth });
        }

        internal static void BeginFrame()
        {
            drawings.Clear();
            groups.Clear();
        }

        internal static void EndFrame()
        {
            List<Drawing> backToFront = drawings.OrderByDescending(drawing => drawing.depth).ToList();
            drawings.Clear();
            drawings.AddRange(backToFront);
        }
    }

    /// <summary>The touches of this frame, which the host feeds.</summary>
    public static class Input
    {
        public static Touch[] touches = new Touch[0];
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class AudioSource : Component
    {
        /// <summary>Prints the clip's name, which is all the playing there is here, while the
        /// volume is above 0.</summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            if (clip != null && AudioListener.volume > 0)
            {
                Console.WriteLine("sound: " + clip.name);
            }
        }
    }
}
