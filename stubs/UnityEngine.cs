// A plain stand-in for the Unity engine, not the engine itself: only the members of UnityEngine,
// UnityEngine.UI and UnityEngine.SceneManagement that the game's scripts call, and the frame loop
// (Engine) that the start in example/ drives. No physics, rendering or sound output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public override string ToString() => $"({x}, {y}, {z})";
    }

    public struct Quaternion { }

    public class Object
    {
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.transform.localScale = original.transform.localScale;
            foreach (var component in original.components) copy.components.Add(component.CopyTo(copy));
            copy.SendMessage("Awake");
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        internal virtual Component CopyTo(GameObject owner)
        {
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Transform : Component
    {
        public Vector3 position, localScale = new Vector3(1, 1, 1);
        public Quaternion rotation;
        public Vector3 localPosition { get => position; set => position = value; }
        public void Translate(float x, float y, float z) => position += new Vector3(x, y, z);
    }

    public class GameObject : Object
    {
        public string name, tag = "Untagged";
        public readonly Transform transform = new Transform();
        internal readonly List<Component> components = new List<Component>();
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            transform.gameObject = this;
            Engine.Scene.Add(this);
        }

        /// <summary>
        /// Only the flag changes here, and no OnEnable or OnDisable is sent, unlike Unity.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
        /// <summary>
        /// The Transform is not in the components list, so GetComponent&lt;Transform&gt;() gives
        /// null in this stub, while Unity returns the object's transform.
        /// </summary>
        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
        /// <summary>
        /// A message that no behaviour handles is ignored here, while Unity's SendMessage logs an
        /// error by default; this stub also looks only at methods declared on the behaviour's own
        /// class, not inherited ones.
        /// </summary>
        public void SendMessage(string name, params object[] args)
        {
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList()) behaviour.Send(name, args);
        }
        public static GameObject Find(string name) => Engine.Scene.FirstOrDefault(o => o.activeSelf && o.name == name);
        /// <summary>
        /// Any tag is accepted and no match gives null here, while Unity throws for a tag that is
        /// not defined in the project.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => Engine.Scene.FirstOrDefault(o => o.activeSelf && o.tag == tag);
    }

    public class MonoBehaviour : Component
    {
        class Routine { public IEnumerator steps; public float wait; }
        List<Routine> routines = new List<Routine>();
        internal bool started;

        internal override Component CopyTo(GameObject owner)
        {
            var copy = (MonoBehaviour)base.CopyTo(owner);
            copy.routines = new List<Routine>();
            copy.started = false;
            return copy;
        }

        internal object Send(string name, params object[] args) => GetType()
            .GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
            ?.Invoke(this, args);

        public void InvokeRepeating(string name, float delay, float rate) => StartCoroutine(Repeat(name, delay, rate));
        IEnumerator Repeat(string name, float delay, float rate)
        {
            yield return new WaitForSeconds(delay);
            while (true)
            {
                Send(name);
                yield return new WaitForSeconds(rate);
            }
        }

        public void StartCoroutine(string name) => StartCoroutine((IEnumerator)Send(name));
        void StartCoroutine(IEnumerator steps)
        {
            var routine = new Routine { steps = steps };
            routines.Add(routine);
            Step(routine);
        }
        void Step(Routine routine)
        {
            if (routine.steps.MoveNext()) routine.wait += (routine.steps.Current as WaitForSeconds)?.seconds ?? 0;
            else routines.Remove(routine);
        }

        // Each routine that is due runs once a frame at most, in scaled time.
        internal void Tick()
        {
            if (Time.deltaTime > 0)
                foreach (var routine in routines.ToList())
                    if ((routine.wait -= Time.deltaTime) < 0) Step(routine);
        }
    }

    public class WaitForSeconds
    {
        public readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Time
    {
        public static float timeScale = 1, deltaTime;
    }

    public static class Input
    {
        public static Vector3 acceleration;
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static float GetAxis(string name) => axes.TryGetValue(name, out var value) ? value : 0;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        public static void LoadLevel(int index) => Engine.Next = index;
        public static void Quit() => Engine.Quitting = true;
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory, so they carry over between scene loads and tests but not
        /// between runs, unlike Unity, which saves PlayerPrefs to disk.
        /// </summary>
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static void SetInt(string key, int value) => ints[key] = value;
        public static int GetInt(string key) => ints.TryGetValue(key, out var value) ? value : 0;
    }

    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class Collider : Component { }

    public class Collision { public GameObject gameObject; }

    // The engine's part that the host drives: the scene's objects, scene loads and frames.
    public static class Engine
    {
        public static readonly List<GameObject> Scene = new List<GameObject>();
        public static Action<int> Build;
        public static int? Next;
        public static bool Quitting;

        public static void Load(int index)
        {
            Scene.Clear();
            Build(index);
            Application.loadedLevel = index;
            foreach (var behaviour in Behaviours()) behaviour.Send("Awake");
        }

        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            var behaviours = Behaviours();
            foreach (var behaviour in behaviours.Where(b => !b.started))
            {
                behaviour.started = true;
                behaviour.Send("Start");
            }
            foreach (var behaviour in behaviours) behaviour.Send("Update");
            foreach (var behaviour in Behaviours()) behaviour.Tick();
            if (Next is int index)
            {
                Next = null;
                Load(index);
            }
        }

        static List<MonoBehaviour> Behaviours() =>
            Scene.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
    }
}

namespace UnityEngine.UI
{
    public class Text : Component { public string text = ""; }

    public class Button : Component { }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int index) => Engine.Next = index;
    }
}
