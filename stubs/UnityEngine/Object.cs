// Stand-in for the Unity engine: objects, components and behaviours, with no renderer, physics
// solver, audio output or asset loading. The frame loop that drives them is in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        internal virtual bool alive => !destroyed;

        public static implicit operator bool(Object obj) => obj is not null && obj.alive;

        public static void Destroy(Object obj, float t = 0f) => Engine.destroys.Add((obj, Engine.now + t));

        /// <summary>The components of type T on objects active in the hierarchy.</summary>
        public static T[] FindObjectsOfType<T>() where T : Object =>
            Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().ToArray();

        public static void DontDestroyOnLoad(Object target) => ((target as Component)?.gameObject ?? (GameObject)target).kept = true;

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)") { layer = original.layer };
            copy.SetActive(original.activeSelf);
            copy.transform.position = position;
            copy.transform.localRotation = rotation;
            copy.transform.localScale = original.transform.localScale;
            // Only the original's own components are copied, and only shallowly through
            // MemberwiseClone. Unity's Instantiate clones the whole hierarchy, children included,
            // and remaps references inside it.
            foreach (var component in original.components.Where(c => c is not Transform))
            {
                copy.Attach(component.Copy());
            }
            return copy;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform { get; }
        public int layer { get; set; }
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        internal bool Kept => kept || (transform.parent != null && transform.parent.gameObject.Kept);

        internal bool Under(GameObject ancestor) => this == ancestor || (transform.parent != null && transform.parent.gameObject.Under(ancestor));

        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T();
            Attach(component);
            return component;
        }

        internal void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
        }
    }

    public class Component : Object
    {
        internal bool awoken;

        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        internal override bool alive => !destroyed && gameObject.alive;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal virtual Component Copy()
        {
            var copy = (Component)MemberwiseClone();
            copy.awoken = false;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        internal List<Coroutine> routines = new List<Coroutine>();

        public static void print(object message) => Console.WriteLine(message);

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine(routine);
            routines.Add(coroutine);
            coroutine.Step();
            return coroutine;
        }

        public void StopAllCoroutines()
        {
            routines.ForEach(r => r.done = true);
            routines.Clear();
        }

        /// <summary>Calls a message method (Awake, Start, Update, OnMouseDown...) if the script has one, private or not.</summary>
        internal void Send(string message)
        {
            var method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            if (method != null) ((Action)method.CreateDelegate(typeof(Action), this))();
        }

        internal override Component Copy()
        {
            var copy = (MonoBehaviour)base.Copy();
            copy.started = false;
            copy.routines = new List<Coroutine>();
            return copy;
        }
    }

    public sealed class Coroutine
    {
        readonly IEnumerator routine;
        long frame;
        double resumeAt;
        internal bool done;

        internal Coroutine(IEnumerator routine) => this.routine = routine;

        internal bool due => !done && Engine.frameCount > frame && Engine.now >= resumeAt;

        internal void Step()
        {
            if (!routine.MoveNext())
            {
                done = true;
                return;
            }
            frame = Engine.frameCount;
            resumeAt = Engine.now + ((routine.Current as WaitForSeconds)?.seconds ?? 0);
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        /// <summary>World positions and rotations are not carried down the tree, so these are the local ones.</summary>
        public Quaternion rotation { get => localRotation; set => localRotation = value; }
        public Transform parent { get; set; }
    }
}
