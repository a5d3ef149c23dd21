// Stand-in for the Unity engine, not the engine itself: the frame step, time, input, logging and scene loads
// that the game's scripts call, plus the hooks that the host (example/ and tests/) drives them with.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The host's hooks: the running scene's objects, the scene builder that a load hands its name to, and the
    /// frame step.
    /// </summary>
    public static class Engine
    {
        public static readonly List<GameObject> Objects = new List<GameObject>();
        public static Action<string> BuildScene;
        public static bool HasQuit;
        internal static double time, realTime;
        internal static string pendingScene;
        const double FixedStep = 0.02;
        static double fixedTime;
        static readonly List<Action> events = new List<Action>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, double wake)> coroutines =
            new List<(MonoBehaviour, IEnumerator, double)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public static void Reset()
        {
            Objects.Clear();
            events.Clear();
            coroutines.Clear();
            time = realTime = fixedTime = 0;
            pendingScene = null;
            HasQuit = false;
            Time.timeScale = 1;
            Input.Clear();
        }

        /// <summary>An object that stays out of the running scene until it is instantiated.</summary>
        public static GameObject Prefab(string name) => new GameObject(name, false);

        /// <summary>Queues an input event for the next frame: after FixedUpdate, before Update.</summary>
        public static void Post(Action inputEvent) => events.Add(inputEvent);

        /// <summary>Sends an engine message (OnMouseDown, OnTriggerEnter2D...) to the enabled scripts of target.</summary>
        public static void Send(GameObject target, string message, object arg = null)
        {
            foreach (var script in target.Scripts())
                if (script.enabled)
                    Call(script, message, arg);
        }

        /// <summary>Runs one frame of dt seconds.</summary>
        public static void Step(float dt)
        {
            Time.deltaTime = dt * Time.timeScale;
            time += Time.deltaTime;
            realTime += dt;
            Each(null);
            for (fixedTime += Time.deltaTime; fixedTime >= FixedStep - 1e-6; fixedTime -= FixedStep)
                Each("FixedUpdate");
            var now = events.ToArray();
            events.Clear();
            foreach (var inputEvent in now)
                Guard(inputEvent);
            Each("Update");
            foreach (var c in coroutines.ToArray())
                if (c.wake <= time + 1e-6 && c.owner.gameObject.activeInHierarchy)
                {
                    coroutines.Remove(c);
                    Resume(c.owner, c.routine);
                }
            foreach (var o in Objects)
                o.destroyed = Up(o, x => x.destroyed);
            if (pendingScene != null)
                foreach (var o in Objects)
                    o.destroyed |= !Up(o, x => x.kept);
            Objects.RemoveAll(o => o.destroyed);
            coroutines.RemoveAll(c => c.owner.gameObject.destroyed);
            Input.Clear();
            if (pendingScene != null)
            {
                var scene = pendingScene;
                pendingScene = null;
                BuildScene(scene);
            }
        }

        static bool Up(GameObject o, Func<GameObject, bool> test) =>
            test(o) || (o.transform.parent != null && Up(o.transform.parent.gameObject, test));

        /// <summary>Calls message on each enabled script of an active object, after its Start if it has not run.</summary>
        static void Each(string message)
        {
            foreach (var o in Objects.ToArray())
                foreach (var script in o.Scripts())
                    if (script.enabled && o.activeInHierarchy)
                    {
                        if (!script.started)
                        {
                            script.started = true;
                            Call(script, "Start", null);
                        }
                        if (message != null)
                            Call(script, message, null);
                    }
        }

        internal static void Resume(MonoBehaviour owner, IEnumerator routine) => Guard(() =>
        {
            if (routine.MoveNext())
                coroutines.Add((owner, routine, time + (routine.Current is WaitForSeconds w ? w.seconds : 0)));
        });

        /// <summary>Calls a method by name, public or not, with arg when it takes one.</summary>
        internal static void Call(MonoBehaviour script, string name, object arg)
        {
            var key = (script.GetType(), name);
            if (!methods.TryGetValue(key, out var method))
                methods[key] = method = key.Item1.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
                Guard(() => method.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { arg }));
        }

        /// <summary>A script that throws has its exception written out, and the frame goes on.</summary>
        static void Guard(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                var cause = e is TargetInvocationException t ? t.InnerException : e;
                Console.WriteLine($"{cause.GetType().Name}: {cause.Message}");
            }
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
    }

    public enum KeyCode
    {
        Escape,
    }

    /// <summary>The host sets the pointer, and a button or key going down, for one frame.</summary>
    public static class Input
    {
        public static Vector3 mousePosition { get; set; }
        public static bool mouseDown;
        public static string keyDown;

        internal static void Clear()
        {
            mouseDown = false;
            keyDown = null;
        }

        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
        public static bool GetKeyDown(string name) => name == keyDown;
        public static bool GetKeyDown(KeyCode key) => GetKeyDown(key.ToString().ToLowerInvariant());
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogWarning(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static void Quit() => Engine.HasQuit = true;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Carried out at the end of the frame.</summary>
        public static void LoadScene(string sceneName) => Engine.pendingScene = sceneName;
    }
}
