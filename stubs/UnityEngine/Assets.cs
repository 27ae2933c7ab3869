// Stand-in for the Unity engine, not Unity: saved settings, sound, GUI and the value components scripts set and read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        // Kept in a file beside the program, so a value set in one run is there in the next.
        internal static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");

        static Dictionary<string, object> Load()
        {
            var values = new Dictionary<string, object>();
            if (!File.Exists(file)) return values;
            foreach (var line in File.ReadAllLines(file).Select(l => l.Split('\t')))
                values[line[0]] = line[1] == "i" ? int.Parse(line[2]) : (object)Uri.UnescapeDataString(line[2]);
            return values;
        }

        /// <summary>
        /// Each set reads and rewrites the whole file at once, whereas Unity keeps changes in
        /// memory until PlayerPrefs.Save or the application quits.
        /// </summary>
        static void Set(string key, object value)
        {
            var values = Load();
            values[key] = value;
            Save(values);
        }

        static void Save(Dictionary<string, object> values) =>
            File.WriteAllLines(file, values.Select(p => p.Key + "\t" + (p.Value is int i ? "i\t" + i : "s\t" + Uri.EscapeDataString((string)p.Value))));

        public static int GetInt(string key) => Load().TryGetValue(key, out var v) && v is int i ? i : 0;
        public static void SetInt(string key, int value) => Set(key, value);
        public static string GetString(string key) => Load().TryGetValue(key, out var v) && v is string s ? s : "";
        public static void SetString(string key, string value) => Set(key, value);
        public static bool HasKey(string key) => Load().ContainsKey(key);

        public static void DeleteKey(string key)
        {
            var values = Load();
            values.Remove(key);
            Save(values);
        }
    }

    public class AudioSource : Behaviour
    {
        public bool mute;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// Play only sets isPlaying and produces no sound. Unlike in Unity, isPlaying stays true
        /// until Stop or Pause instead of ending with the clip.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
        public void Pause() => isPlaying = false;
    }

    public static class GUI
    {
        // The frame's typed characters are applied; a backspace removes one.
        public static string TextField(Rect position, string text, int maxLength)
        {
            foreach (char c in Input.typed) text = c == '\b' ? text.Substring(0, Math.Max(0, text.Length - 1)) : text + c;
            return text.Length > maxLength ? text.Substring(0, maxLength) : text;
        }
    }

    public class GUIText : Behaviour
    {
        public string text = "";
        public Vector2 pixelOffset;
    }

    public class Texture : Object { }

    public class Texture2D : Texture
    {
        /// <summary>
        /// Width and height are ignored, unlike Unity, which makes a texture of that size.
        /// </summary>
        public Texture2D(int width, int height) { }
    }

    public class GUITexture : Behaviour
    {
        public Texture texture;
    }

    public class Sprite : Object { }

    public class Material : Object { }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class TrailRenderer : Renderer
    {
        public float time;
    }

    public class ParticleRenderer : Renderer
    {
        public Material material;
    }

    public class ParticleEmitter : Component
    {
        public float minEnergy, maxEnergy;
    }

    public class Light : Behaviour
    {
        public float range;
    }

    public class Animator : Behaviour
    {
        public void Rebind() { }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    // This machine has no network: the request reaches nothing and is done at once.
    public class WWW
    {
        public WWW(string url) { }
        public void LoadImageIntoTexture(Texture2D texture) { }
    }
}
