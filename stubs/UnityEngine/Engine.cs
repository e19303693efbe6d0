// Stand-in for the Unity engine: the host's side of it (scenes, frames, held keys) and the frame
// loop that sends the scripts their messages and runs their coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Advertisements;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameSeconds = 0.02f;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<(Object obj, double at)> doomed = new List<(Object, double)>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        internal static readonly Dictionary<KeyCode, int> keys = new Dictionary<KeyCode, int>();
        internal static string pendingScene;
        internal static double time;
        internal static int frame;

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public double at;
            public int frame;
        }

        /// <summary>Every scene object, active or not, in the order they were made.</summary>
        public static IEnumerable<GameObject> Objects => objects;

        /// <summary>Set by Application.Quit: the host stops.</summary>
        public static bool Quit { get; internal set; }

        public static void Register(string scene, Action build) => scenes[scene] = build;

        public static bool HasScene(string scene) => scenes.ContainsKey(scene);

        /// <summary>Keeps a GameObject (and its children) out of the scene as an asset to instantiate.</summary>
        public static void Prefab(GameObject asset)
        {
            objects.Remove(asset);
            foreach (Transform child in asset.transform.children) Prefab(child.gameObject);
        }

        public static void Hold(KeyCode key) => keys.TryAdd(key, frame + 1);

        public static void Release(KeyCode key) => keys.Remove(key);

        /// <summary>Empties the scene and sets time, keys, quitting and the ad service back to their start.</summary>
        public static void Reset()
        {
            objects.Clear();
            routines.Clear();
            doomed.Clear();
            Physics2D.contacts.Clear();
            keys.Clear();
            pendingScene = null;
            time = frame = 0;
            Time.timeScale = 1;
            Time.deltaTime = 0;
            Quit = false;
            Screen.orientation = ScreenOrientation.AutoRotation;
            Advertisement.Reset();
        }

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / FrameSeconds); i > 0 && !Quit; i--) Frame();
        }

        /// <summary>One frame: new behaviours' Start, a physics step, Update, coroutines, destroys and a scene load.</summary>
        public static void Frame()
        {
            frame++;
            // Each frame's deltaTime is a fixed 0.02 seconds times timeScale, whereas Unity
            // measures the real time between frames.
            Time.deltaTime = FrameSeconds * Time.timeScale;
            time += FrameSeconds * (double)Time.timeScale;
            StartNew();
            if (Time.timeScale > 0)
            {
                // FixedUpdate and the physics steps run exactly once per frame while timeScale is
                // above zero, whereas Unity runs FixedUpdate zero or more times a frame on its own
                // fixed timestep.
                Send("FixedUpdate");
                Physics2D.Step();
                Physics.Step();
            }
            Send("Update");
            foreach (Routine routine in routines.ToArray())
            {
                if (routines.Contains(routine) && routine.frame < frame && time >= routine.at - 1e-6 && !Step(routine))
                    routines.Remove(routine);
            }
            foreach (var (obj, at) in doomed.ToArray())
            {
                if (time < at - 1e-6) continue;
                doomed.Remove((obj, at));
                Remove(obj);
            }
            if (pendingScene != null)
            {
                foreach (GameObject go in objects.ToArray()) Remove(go);
                routines.Clear();
                doomed.Clear();
                string scene = pendingScene;
                pendingScene = null;
                scenes[scene]();
                StartNew();
            }
        }

        static void StartNew()
        {
            foreach (MonoBehaviour behaviour in Live<MonoBehaviour>()) Wake(behaviour);
            foreach (MonoBehaviour behaviour in Live<MonoBehaviour>()) Ready(behaviour);
        }

        static void Wake(MonoBehaviour behaviour)
        {
            if (behaviour.awoken || !IsLive(behaviour)) return;
            behaviour.awoken = true;
            Call(behaviour, "Awake");
        }

        /// <summary>Awake, then Start, once each, before a behaviour's first other message.</summary>
        static void Ready(MonoBehaviour behaviour)
        {
            Wake(behaviour);
            if (behaviour.started || !IsLive(behaviour)) return;
            behaviour.started = true;
            Call(behaviour, "Start");
        }

        /// <summary>Sends a message to the live behaviours, each checked again as its turn comes.</summary>
        static void Send(string message)
        {
            foreach (MonoBehaviour behaviour in Live<MonoBehaviour>())
            {
                Ready(behaviour);
                if (IsLive(behaviour)) Call(behaviour, message);
            }
        }

        /// <summary>The components of active scene objects that are not destroyed (nor disabled).</summary>
        internal static T[] Live<T>() where T : Component =>
            objects.ToArray().SelectMany(go => go.components.OfType<T>()).Where(IsLive).ToArray();

        internal static bool IsLive(Component component) =>
            !component.destroyed && !component.gameObject.destroyed && component.gameObject.activeInHierarchy
            && (!(component is Behaviour behaviour) || behaviour.enabled);

        internal static void SendTo(GameObject go, string message, object argument)
        {
            foreach (Component component in go.components.ToArray())
                if (component is MonoBehaviour behaviour && IsLive(behaviour)) Call(behaviour, message, argument);
        }

        static void Call(MonoBehaviour behaviour, string message, params object[] arguments)
        {
            var key = (behaviour.GetType(), message);
            if (!messages.TryGetValue(key, out MethodInfo method))
            {
                for (Type type = behaviour.GetType(); method == null && type != typeof(MonoBehaviour); type = type.BaseType)
                {
                    method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == message && m.GetParameters().Length == arguments.Length);
                }
                messages[key] = method;
            }
            try
            {
                method?.Invoke(behaviour, arguments);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator steps)
        {
            var routine = new Routine { owner = owner, steps = steps };
            if (Step(routine)) routines.Add(routine);
            return new Coroutine();
        }

        /// <summary>Runs a coroutine to its next yield; false when it has ended.</summary>
        static bool Step(Routine routine)
        {
            try
            {
                if (!routine.steps.MoveNext()) return false;
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                return false;
            }
            routine.frame = frame;
            // Any yielded value other than WaitForSeconds, a Coroutine included, resumes the
            // routine on the next frame. Unity would instead wait for a yielded nested coroutine
            // to finish.
            routine.at = routine.steps.Current is WaitForSeconds wait ? time + wait.seconds : 0;
            return true;
        }

        internal static void StopInactiveCoroutines() =>
            routines.RemoveAll(routine => routine.owner.destroyed || routine.owner.gameObject.destroyed || !routine.owner.gameObject.activeInHierarchy);

        internal static GameObject FindActive(Func<GameObject, bool> match) =>
            objects.FirstOrDefault(go => go.activeInHierarchy && match(go));

        internal static void Destroy(Object obj, float seconds)
        {
            if (obj != null) doomed.Add((obj, time + seconds));
        }

        static void Remove(Object obj)
        {
            if (obj is GameObject go)
            {
                foreach (Transform child in go.transform.children.ToArray()) Remove(child.gameObject);
                objects.Remove(go);
                go.transform.parent = null;
                foreach (Component component in go.components) component.destroyed = true;
            }
            else if (obj is Component component)
            {
                component.gameObject.components.Remove(component);
            }
            obj.destroyed = true;
            StopInactiveCoroutines();
        }
    }
}
