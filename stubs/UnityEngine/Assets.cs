// Stand-in for the Unity engine: assets, audio, animation, 2D colliders, the camera, the platform
// (language, data folder, saved preferences) and movies. Nothing is rendered: what plays is
// recorded in Host.played.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum SystemLanguage { English, Japanese }

    public static class Application
    {
        /// <summary>From the OS culture: "ja" is Japanese, any other is English.</summary>
        public static SystemLanguage systemLanguage
        {
            get { return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ja" ? SystemLanguage.Japanese : SystemLanguage.English; }
        }
        public static string persistentDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "shark");
        public static void Quit() { Host.played.Add("quit"); }
        public static void CaptureScreenshot(string filename) { Host.played.Add("screenshot " + filename); }
    }

    public static class Resources
    {
        /// <summary>Reads Resources/path.png as a Texture2D or Resources/path.wav as an AudioClip.</summary>
        public static Object Load(string path)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            string name = Path.GetFileName(path);
            if (File.Exists(file + ".png"))
            {
                byte[] png = File.ReadAllBytes(file + ".png");
                return new Texture2D { name = name, width = BigEndian(png, 16), height = BigEndian(png, 20) };
            }
            return File.Exists(file + ".wav") ? new AudioClip(name) : null;
        }
        static int BigEndian(byte[] b, int i) { return b[i] << 24 | b[i + 1] << 16 | b[i + 2] << 8 | b[i + 3]; }
    }

    public class Texture : Object
    {
        public int width, height;
    }
    public class Texture2D : Texture { }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { texture = texture, name = texture.name };
        }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public void Play() { Host.played.Add("play " + clip?.name); }
        public void Stop() { Host.played.Add("stop " + clip?.name); }
        public void PlayOneShot(AudioClip clip) { Host.played.Add("se " + clip?.name); }
    }

    public struct AnimatorStateInfo
    {
        internal string name;
        public float normalizedTime;
        public int fullPathHash { get { return Animator.StringToHash("Base Layer." + name); } }
        public bool IsName(string stateName) { return stateName == name || stateName == "Base Layer." + name; }
    }

    /// <summary>Named states of a fixed length; a state may lead on to a next state.</summary>
    public class Animator : Behaviour
    {
        Dictionary<string, (float length, string next)> states = new Dictionary<string, (float, string)>();
        string current;
        float normalizedTime;

        public void AddState(string name, float length, string next = null)
        {
            states[name] = (length, next);
            if (current == null) current = name;
        }
        public void Play(string stateName, int layer = -1, float normalizedTime = 0f)
        {
            if (!states.ContainsKey(stateName)) AddState(stateName, 1f);
            current = stateName;
            this.normalizedTime = normalizedTime;
        }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo { name = current, normalizedTime = normalizedTime };
        }
        internal void Advance(float dt)
        {
            if (current == null) return;
            var state = states[current];
            normalizedTime += dt / state.length;
            if (normalizedTime >= 1f && state.next != null) { current = state.next; normalizedTime = 0f; }
        }
        public static int StringToHash(string name)
        {
            uint h = 2166136261;
            foreach (char c in name) h = (h ^ c) * 16777619;
            return (int)h;
        }
    }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
    }

    public class LensFlare : Behaviour
    {
        public Color color;
    }

    /// <summary>A trigger fires when two enabled colliders' boxes start to overlap.</summary>
    public class Collider2D : Behaviour
    {
        public Vector2 size = new Vector2(1, 1);
        internal bool Overlaps(Collider2D o)
        {
            Vector3 a = transform.position, b = o.transform.position;
            return Math.Abs(a.x - b.x) < (size.x + o.size.x) / 2 && Math.Abs(a.y - b.y) < (size.y + o.size.y) / 2;
        }
    }
    public class BoxCollider2D : Collider2D { }

    public class Camera : Behaviour
    {
        public static Camera main { get { return Host.FindAll<Camera>().FirstOrDefault(c => c.isActiveAndEnabled && c.tag == "MainCamera"); } }
    }

    public enum FullScreenMovieControlMode { Full, Minimal, CancelOnInput, Hidden }

    public static class Handheld
    {
        public static void PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode)
        {
            Host.played.Add("movie " + path);
        }
    }

    /// <summary>Saved key/value pairs, kept in a file in persistentDataPath.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, string> prefs;
        static string loadedFrom;
        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

        static Dictionary<string, string> Prefs
        {
            get
            {
                if (loadedFrom != FilePath)
                {
                    loadedFrom = FilePath;
                    prefs = File.Exists(FilePath)
                        ? File.ReadAllLines(FilePath).Select(l => l.Split('=')).ToDictionary(p => Uri.UnescapeDataString(p[0]), p => Uri.UnescapeDataString(p[1]))
                        : new Dictionary<string, string>();
                }
                return prefs;
            }
        }
        public static string GetString(string key, string defaultValue = "") { return Prefs.TryGetValue(key, out var v) ? v : defaultValue; }
        public static void SetString(string key, string value) { Prefs[key] = value; }
        public static void DeleteAll() { Prefs.Clear(); Save(); }
        public static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllLines(FilePath, Prefs.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value)));
        }
    }
}
