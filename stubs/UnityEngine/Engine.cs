// Stand-in for the Unity engine: its frame loop, clock, saved preferences, screen, input and
// application. The host (the example, the tests) builds scenes in code and drives the frames.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>The build settings: build index to scene name and the method that creates its objects.</summary>
        public static readonly Dictionary<int, (string name, Action build)> scenes = new Dictionary<int, (string name, Action build)>();

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(Object obj, double at)> destroys = new List<(Object obj, double at)>();
        internal static double now;
        internal static long frameCount;
        internal static int? pendingScene;

        /// <summary>One frame: Awake and Start where due, Update, coroutines, playing sounds, then destroys and a pending scene load.</summary>
        public static void Frame(float deltaTime)
        {
            frameCount++;
            now += deltaTime;
            Time.deltaTime = deltaTime;
            Time.time = (float)now;
            var live = objects.ToArray();
            foreach (var component in Active(live).SelectMany(o => o.components.ToArray()).Where(c => !c.awoken))
            {
                component.awoken = true;
                (component as MonoBehaviour)?.Send("Awake");
                if (component is AudioSource source && source.playOnAwake && source.enabled) source.Play();
            }
            foreach (var behaviour in Behaviours(live).Where(b => !b.started && b.enabled))
            {
                behaviour.started = true;
                behaviour.Send("Start");
            }
            foreach (var behaviour in Behaviours(live).Where(b => b.started && b.enabled))
            {
                behaviour.Send("Update");
            }
            foreach (var behaviour in Behaviours(live))
            {
                foreach (var routine in behaviour.routines.ToArray().Where(r => r.due)) routine.Step();
                behaviour.routines.RemoveAll(r => r.done);
            }
            foreach (var source in Active(live).SelectMany(o => o.components.OfType<AudioSource>()).Where(s => s.isPlaying)) source.time += deltaTime;
            foreach (var due in destroys.Where(d => d.at <= now).ToList())
            {
                destroys.Remove(due);
                Remove(due.obj);
            }
            if (pendingScene is int index)
            {
                pendingScene = null;
                objects.Where(o => !o.Kept).ToList().ForEach(Remove);
                SceneManager.active = new Scene(scenes[index].name, index);
                scenes[index].build();
            }
        }

        /// <summary>A press on an object, delivered only where it is active and has an enabled collider.</summary>
        public static void MouseDown(GameObject target) => Tap(target, "OnMouseDown");

        public static void MouseUp(GameObject target) => Tap(target, "OnMouseUp");

        static void Tap(GameObject target, string message)
        {
            // The press goes straight to the given object, without checking Input.mousePosition or
            // objects in front, unlike Unity, which raycasts from the pointer to find what was
            // clicked.
            if (!target || !target.activeInHierarchy || !target.components.OfType<Collider2D>().Any(c => c.enabled)) return;
            foreach (var behaviour in target.components.OfType<MonoBehaviour>().ToArray()) behaviour.Send(message);
        }

        static IEnumerable<GameObject> Active(GameObject[] live) => live.Where(o => o.alive && o.activeInHierarchy);

        static IEnumerable<MonoBehaviour> Behaviours(GameObject[] live) =>
            Active(live).SelectMany(o => o.components.OfType<MonoBehaviour>().ToArray()).Where(b => b.alive);

        static void Remove(Object obj)
        {
            obj.destroyed = true;
            if (obj is Component component) component.gameObject.components.Remove(component);
            if (obj is GameObject gameObject)
            {
                foreach (var child in objects.Where(o => o.Under(gameObject)).ToList())
                {
                    child.destroyed = true;
                    objects.Remove(child);
                }
            }
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    /// <summary>Saved in a plain file beside the program, one "key TAB value" line each, so it is there at the next start.</summary>
    public static class PlayerPrefs
    {
        static readonly string file = Path.Combine(AppContext.BaseDirectory, "playerprefs.txt");

        static Dictionary<string, string> Read() =>
            File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('\t', 2)).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();

        static void Write(string key, string value)
        {
            var prefs = Read();
            prefs[key] = value;
            File.WriteAllLines(file, prefs.Select(p => p.Key + "\t" + p.Value));
        }

        public static string GetString(string key) => Read().TryGetValue(key, out string value) ? value : "";
        public static int GetInt(string key) => int.TryParse(GetString(key), out int value) ? value : 0;
        public static void SetString(string key, string value) => Write(key, value);
        public static void SetInt(string key, int value) => Write(key, value.ToString());
        public static void DeleteAll() => File.Delete(file);
    }

    public static class Screen
    {
        /// <summary>
        /// The size is fixed at 1920 by 1080 here, unlike Unity, where it is the real window or
        /// display size.
        /// </summary>
        public static int width => 1920;
        public static int height => 1080;
    }

    public static class Input
    {
        /// <summary>Set by the host before a tap.</summary>
        public static Vector3 mousePosition { get; set; }
    }

    public static class Application
    {
        public static event Action quitting;

        /// <summary>
        /// This only raises the quitting event and the program keeps running, unlike a Unity
        /// player, which closes.
        /// </summary>
        public static void Quit() => quitting?.Invoke();
    }
}
