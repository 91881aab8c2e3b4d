// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement), which does
// not run on these machines: only the members the game's scripts call, behaving as the scripts expect.
// Nothing is drawn and no physics runs; the host's side (frames, collisions) is in UnityHost.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity's Object, this defines no == operator or bool conversion, so a destroyed object
    /// here never compares equal to null.
    /// </summary>
    public class Object
    {
        public string name { get; set; }

        public static T Instantiate<T>(T original) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.SetActive(source.activeSelf);
            copy.components.Clear();
            foreach (Component component in source.components)
                copy.components.Add(component.CopyTo(copy));
            if (original is GameObject)
                return (T)(Object)copy;
            return (T)(Object)copy.components[source.components.IndexOf((Component)(Object)original)];
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            T copy = Instantiate(original);
            Transform transform = copy is GameObject go ? go.transform : ((Component)(Object)copy).transform;
            transform.position = position;
            transform.rotation = rotation;
            return copy;
        }

        /// <summary>
        /// This only drops the object or component from its list; Unity also calls OnDestroy on the
        /// scripts it destroys.
        /// </summary>
        public static void Destroy(Object obj)
        {
            UnityHost.AtEndOfFrame(() =>
            {
                if (obj is GameObject go)
                    UnityHost.objects.Remove(go);
                else
                    ((Component)obj).gameObject.components.Remove((Component)obj);
            });
        }

        public static void DontDestroyOnLoad(Object target)
        {
            (target as GameObject ?? ((Component)target).gameObject).kept = true;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            UnityHost.objects.Add(this);
        }

        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform => (Transform)components[0];

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        public static GameObject FindWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();

        public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);

        /// <summary>
        /// A tag that is not defined gives an empty array here, where Unity throws.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            UnityHost.objects.Where(o => o.activeSelf && o.tag == tag).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal virtual Component CopyTo(GameObject owner)
        {
            // The copy is shallow, so its references still point at the original's objects,
            // whereas Unity's Instantiate remaps references inside the copied object to the copy.
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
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
        internal List<Coroutine> coroutines = new List<Coroutine>();

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine(routine);
            coroutines.Add(coroutine);
            coroutine.Step();
            return coroutine;
        }

        internal override Component CopyTo(GameObject owner)
        {
            var copy = (MonoBehaviour)base.CopyTo(owner);
            copy.started = false;
            copy.coroutines = new List<Coroutine>();
            return copy;
        }
    }

    public sealed class Coroutine
    {
        private readonly IEnumerator routine;
        private float resumeAt;
        private int yieldedIn;
        internal bool done;

        internal Coroutine(IEnumerator routine) => this.routine = routine;

        internal void Step()
        {
            done = !routine.MoveNext();
            yieldedIn = UnityHost.frameCount;
            resumeAt = UnityHost.time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0);
        }

        internal void Resume()
        {
            if (!done && UnityHost.frameCount > yieldedIn && UnityHost.time >= resumeAt)
                Step();
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;
        public Transform parent { get; private set; }

        public void SetParent(Transform parent) => this.parent = parent;

        internal override Component CopyTo(GameObject owner)
        {
            var copy = (Transform)base.CopyTo(owner);
            copy.parent = null;
            return copy;
        }
    }

    public record struct Vector3(float x, float y, float z);

    public record struct Quaternion(float x, float y, float z, float w)
    {
        public static Quaternion identity => new Quaternion(0, 0, 0, 1);
    }

    public class Collision
    {
        internal Collision(GameObject other) => gameObject = other;

        public GameObject gameObject { get; }
    }

    public class Material : Object
    {
    }

    public class Renderer : Component
    {
        public Material material { get; set; }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
    }

    public class Animation : Behaviour
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    public static class Time
    {
        public static float timeScale { get; set; } = 1;
        public static float deltaTime { get; internal set; }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values are held in memory only; Unity saves PlayerPrefs to disk.
        /// </summary>
        private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;

        public static void SetInt(string key, int value) => ints[key] = value;

        public static void DeleteAll() => ints.Clear();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Mathf
    {
        public static float Round(float f) => (float)Math.Round(f);
    }

    public static class Application
    {
        /// <summary>
        /// This only sets a flag; a built Unity player closes instead.
        /// </summary>
        public static void Quit() => UnityHost.QuitRequested = true;
    }
}

namespace UnityEngine.SocialPlatforms
{
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text { get; set; }
    }

    public class Image : Component
    {
        public float fillAmount { get; set; }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        internal static string active;

        public static Scene GetActiveScene() => new Scene { name = active };

        /// <summary>
        /// This only renames the active scene and drops the objects not kept; Unity also creates
        /// the new scene's objects from its file.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            UnityHost.AtEndOfFrame(() =>
            {
                active = sceneName;
                UnityHost.objects.RemoveAll(o => !o.kept);
            });
        }
    }
}
