// Stand-in for the Unity host's own part, which the engine does itself in the game: the scene's
// objects, running a frame (Start, FixedUpdate, Update, coroutines, then what waits for the end of
// the frame) and delivering a collision. The example and the tests call it in Unity's place.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class UnityHost
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly List<Action> endOfFrame = new List<Action>();
        private static bool inFrame;
        internal static float time;
        internal static int frameCount;

        /// <summary>The objects of the scene now, and those kept by DontDestroyOnLoad.</summary>
        public static IReadOnlyList<GameObject> Objects => objects;

        /// <summary>Set once the game has called Application.Quit.</summary>
        public static bool QuitRequested { get; internal set; }

        /// <summary>Starts afresh in an empty scene of that name: no objects, time scale 1, no PlayerPrefs.</summary>
        public static void Reset(string sceneName)
        {
            objects.Clear();
            endOfFrame.Clear();
            Time.timeScale = 1;
            time = 0;
            frameCount = 0;
            PlayerPrefs.DeleteAll();
            QuitRequested = false;
            SceneManager.active = sceneName;
        }

        /// <summary>Runs one frame that lasts that many seconds of real time.</summary>
        public static void Frame(float seconds)
        {
            inFrame = true;
            frameCount++;
            Time.deltaTime = seconds * Time.timeScale;
            time += Time.deltaTime;
            foreach (MonoBehaviour behaviour in Running().Where(b => !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            if (Time.timeScale > 0)
                foreach (MonoBehaviour behaviour in Running().Where(b => b.started))
                    Call(behaviour, "FixedUpdate");
            foreach (MonoBehaviour behaviour in Running().Where(b => b.started))
                Call(behaviour, "Update");
            foreach (MonoBehaviour behaviour in Running())
            {
                behaviour.coroutines.ToList().ForEach(c => c.Resume());
                behaviour.coroutines.RemoveAll(c => c.done);
            }
            EndFrame();
        }

        /// <summary>Runs frames of 1/64 s for that many seconds of real time.</summary>
        public static void Run(float seconds)
        {
            for (int i = 0; i < seconds * 64; i++)
                Frame(1f / 64);
        }

        /// <summary>An asset such as a prefab: an object outside the scene, which Instantiate copies into it.</summary>
        public static GameObject Prefab(string name)
        {
            var prefab = new GameObject(name);
            objects.Remove(prefab);
            return prefab;
        }

        /// <summary>Delivers a collision: OnCollisionEnter on the components of each object, naming the other.</summary>
        public static void Collide(GameObject a, GameObject b)
        {
            inFrame = true;
            foreach (var (self, other) in new[] { (a, b), (b, a) })
                foreach (MonoBehaviour behaviour in self.components.OfType<MonoBehaviour>().ToList())
                    Call(behaviour, "OnCollisionEnter", new Collision(other));
            EndFrame();
        }

        internal static void AtEndOfFrame(Action action)
        {
            if (inFrame)
                endOfFrame.Add(action);
            else
                action();
        }

        private static void EndFrame()
        {
            inFrame = false;
            endOfFrame.ForEach(action => action());
            endOfFrame.Clear();
        }

        private static List<MonoBehaviour> Running() =>
            objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>())
                .Where(b => b.enabled).ToList();

        private static void Call(MonoBehaviour behaviour, string message, params object[] args)
        {
            const BindingFlags any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            behaviour.GetType().GetMethod(message, any, null, args.Select(a => a.GetType()).ToArray(), null)
                ?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }
}
