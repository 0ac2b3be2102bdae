// Stand-in for the Unity engine: only what the scripts call. The host lays out scenes and runs frames with Engine.Step.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal virtual bool alive => true;
        public static implicit operator bool(Object o) => o != null && o.alive;
        public static void DontDestroyOnLoad(Object o) => ((o as Component)?.gameObject ?? (GameObject)o).kept = true;
        /// <summary>
        /// Removal is immediate, unlike Unity, which destroys the object at the end of the frame.
        /// </summary>
        public static void Destroy(GameObject o) => GameObject.all.Remove(o);
    }

    public class Sprite : Object { }

    public class Component : Object
    {
        public GameObject gameObject;
        internal override bool alive => gameObject;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public override string ToString() => GetType().Name;
    }

    public class GameObject : Object
    {
        public static List<GameObject> all = new();
        internal List<Component> components = new();
        internal bool kept;
        public bool activeSelf { get; private set; } = true;
        internal override bool alive => all.Contains(this);
        public GameObject(string name) { this.name = name; all.Add(this); }
        public void SetActive(bool value) => activeSelf = value;
        /// <summary>
        /// No Awake runs here, unlike Unity on an active object; it waits for the next Engine.Wake.
        /// </summary>
        public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public void SendMessage(string method, object value = null) { foreach (var b in components.OfType<MonoBehaviour>()) b.SendMessage(method, value); }
        public static GameObject Find(string name) => all.Find(g => g.activeSelf && g.name == name);
        public override string ToString() => name + (activeSelf ? "" : " (inactive)") + ": " + string.Join(", ", components);
    }

    public class MonoBehaviour : Component
    {
        internal bool awake, started;
        internal List<IEnumerator> routines = new(), fresh = new();
        public static void print(object message) => Console.WriteLine(message);
        public void StartCoroutine(IEnumerator routine) { if (Resume(routine)) fresh.Add(routine); }
        internal bool Resume(IEnumerator routine) => routine.Current is WaitForSeconds wait && Time.time < wait.until || routine.MoveNext();
        public void Invoke(string method, float seconds) => StartCoroutine(Later(method, seconds));
        IEnumerator Later(string method, float seconds) { yield return new WaitForSeconds(seconds); SendMessage(method); }
        public void SendMessage(string method, object value = null)
        {
            var m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            m?.Invoke(this, m.GetParameters().Length == 1 ? new[] { value } : null);
        }
    }

    public static class Engine
    {
        public static void Step(float deltaTime)
        {
            Time.now += deltaTime;
            SceneManagement.SceneManager.Advance();
            Wake();
            Each(b => { if (!b.started) { b.started = true; b.SendMessage("Start"); } });
            Each(b => b.SendMessage("Update"));
            Each(b => { b.routines.RemoveAll(r => !b.Resume(r)); b.routines.AddRange(b.fresh); b.fresh.Clear(); });
            Input.keyDown = KeyCode.None;
        }
        internal static void Wake() => Each(b => { if (!b.awake) { b.awake = true; b.SendMessage("Awake"); } });
        static void Each(Action<MonoBehaviour> act)
        {
            foreach (var b in GameObject.all.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList())
                if (b && b.gameObject.activeSelf) act(b);
        }
    }

    public static class Time { internal static double now; public static float time => (float)now; }
    public class WaitForSeconds { internal float until; public WaitForSeconds(float seconds) => until = Time.time + seconds; }
    public class AsyncOperation { public bool isDone; public float progress; internal string scene; }
    public enum KeyCode { None, Escape }
    public static class Input { public static KeyCode keyDown; public static bool GetKeyDown(KeyCode key) => keyDown == key; }

    public static class Application
    {
        public static bool isQuitting;
        public static void OpenURL(string url) => Console.WriteLine("Open " + url);
        public static void Quit() { Console.WriteLine("The game quits"); isQuitting = true; }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Prefs are a key=value text file in the working directory, rewritten on each SetInt,
        /// unlike Unity's platform storage.
        /// </summary>
        const string FileName = "PlayerPrefs.txt";
        public static int GetInt(string key) => Read().TryGetValue(key, out var value) ? value : 0;
        public static void SetInt(string key, int value)
        {
            var prefs = Read();
            prefs[key] = value;
            File.WriteAllLines(FileName, prefs.Select(p => p.Key + "=" + p.Value));
        }
        static Dictionary<string, int> Read() => File.Exists(FileName) ? File.ReadLines(FileName).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new();
    }

    public static class Resources
    {
        public static T Load<T>(string path) where T : Object, new() =>
            File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png")) ? new T { name = path } : null;
    }

    public record struct Vector2(float x, float y) { public override string ToString() => $"({x}, {y})"; }
    public class Material { public Vector2 mainTextureOffset; }
    public class Renderer : Component { public Material material = new(); public override string ToString() => "Renderer offset " + material.mainTextureOffset; }

    public class AudioSource : Component
    {
        public bool isPlaying;
        ulong delay;
        /// <summary>
        /// Play only flags isPlaying and stores the delay; no sound is produced, unlike Unity.
        /// </summary>
        public void Play(ulong delay = 0) { isPlaying = true; this.delay = delay; }
        public void Stop() => isPlaying = false;
        public override string ToString() => isPlaying ? $"AudioSource playing {delay} samples late" : "AudioSource stopped";
    }
}

namespace UnityEngine.UI
{
    public class Image : Component { public Sprite sprite; public float fillAmount; public override string ToString() => $"Image ({sprite?.name}, fill {fillAmount})"; }
    public class Text : Component { public string text; public override string ToString() => $"Text \"{text}\""; }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string[] scenes;
        public static Action<string> build;
        static AsyncOperation pending;
        /// <summary>
        /// Loads at once, unlike Unity, which finishes a LoadScene on the next frame.
        /// </summary>
        public static void LoadScene(int buildIndex) => LoadScene(scenes[buildIndex]);
        public static void LoadScene(string name)
        {
            GameObject.all.RemoveAll(g => !g.kept);
            build(name);
            Engine.Wake();
        }
        public static AsyncOperation LoadSceneAsync(string name) => pending = new AsyncOperation { scene = name };
        internal static void Advance()
        {
            if (pending == null) return;
            // Progress climbs 0.3 per frame to 0.9, then the next frame loads: 0.3, 0.6, 0.9,
            // loaded on the fourth.
            if (pending.progress < 0.9f) pending.progress = Math.Min(pending.progress + 0.3f, 0.9f);
            else { LoadScene(pending.scene); pending.isDone = true; pending = null; }
        }
    }
}
