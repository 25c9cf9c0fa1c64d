// Plain stand-in for the Unity engine: assets (Resources, Sprite, Texture2D, AudioClip) and the
// components that play or show them. Nothing is drawn or heard; their state is kept to be read back.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Resources
    {
        public static Object Load(string path)
        {
            return Engine.assets.TryGetValue(path, out var asset) ? asset : path.StartsWith("Audio/") ? Load<AudioClip>(path) : Load<GameObject>(path);
        }

        // A registered asset, else a blank placeholder named after the last part of the path (missing art).
        public static T Load<T>(string path) where T : Object
        {
            if (Engine.assets.TryGetValue(path, out var asset) && asset is T found) return found;
            string key = typeof(T).Name + ":" + path, name = path.Substring(path.LastIndexOf('/') + 1);
            if (Engine.assets.TryGetValue(key, out var placeholder)) return (T)placeholder;
            // A missing path gives a cached blank placeholder for each type and path here, where
            // Unity's Resources.Load gives null.
            Object made = typeof(T) == typeof(GameObject) ? new GameObject(name, false)
                : typeof(T) == typeof(Sprite) ? new Sprite { name = name }
                : typeof(T) == typeof(AudioClip) ? new AudioClip { name = name } : null;
            if (made != null) Engine.assets[key] = made;
            return (T)made;
        }
    }

    public class Texture2D : Object
    {
        public int width { get; }
        public int height { get; }
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public sealed class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { name = texture.name, texture = texture, rect = rect };
        }
    }

    public sealed class AudioClip : Object { }

    public static class AudioListener
    {
        public static bool pause { get; set; }
    }

    public sealed class AudioSource : Component
    {
        internal static readonly List<AudioClip> clipsPlayed = new List<AudioClip>();

        public float volume { get; set; } = 1;
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }
        /// <summary>
        /// The delay is ignored here. Unity starts the clip only after the delay.
        /// </summary>
        public void PlayDelayed(float delay) { isPlaying = true; }
        public void Pause() { isPlaying = false; }

        /// <summary>
        /// Only records the clip. Unity also makes a temporary sound object at the position.
        /// </summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { clipsPlayed.Add(clip); }
    }

    public sealed class Animator : Component
    {
        internal string state;
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void Play(string stateName) { state = stateName; }
        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) { return bools.TryGetValue(name, out var v) && v; }

        internal override Component CopyFor(GameObject owner) { return new Animator(); }
    }

    public sealed class SpriteRenderer : Component
    {
        public int sortingOrder { get; set; }
    }
}
