// Stand-in for the Unity engine: the scene registry and the frame loop that the engine runs and the
// scripts never call. The host registers the scenes and prefabs, then drives the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public int frames;
        }

        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static readonly List<Routine> routines = new List<Routine>();
        internal static List<GameObject> objects = new List<GameObject>();
        internal static string pendingLoad;

        public static IReadOnlyList<GameObject> Objects { get { return objects; } }
        public static IReadOnlyDictionary<string, int> Prefs { get { return PlayerPrefs.ints; } }
        public static bool QuitRequested { get; internal set; }
        /// <summary>The body that a force last set moving.</summary>
        public static GameObject LastLaunched { get; internal set; }

        /// <summary>A new run: no scenes, prefabs or stored settings.</summary>
        public static void Reset()
        {
            scenes.Clear();
            prefabs.Clear();
            PlayerPrefs.ints.Clear();
            routines.Clear();
            objects = new List<GameObject>();
            pendingLoad = null;
            QuitRequested = false;
            LastLaunched = null;
        }

        /// <summary>build creates the scene's objects; they get Awake once it has made them all.</summary>
        public static void RegisterScene(string name, Action build)
        {
            scenes[name] = build;
        }

        public static void RegisterPrefab(string path, GameObject prefab)
        {
            objects.Remove(prefab);
            prefabs[path] = prefab;
        }

        public static void LoadScene(string name)
        {
            Action build = scenes[name];
            pendingLoad = null;
            routines.Clear();
            objects = new List<GameObject>();
            LastLaunched = null;
            build();
            Awake(objects.ToArray());
        }

        /// <summary>NAME, or PARENT/CHILD for a child.</summary>
        public static GameObject Find(string path)
        {
            string[] names = path.Split('/');
            GameObject found = objects.FirstOrDefault(o => o.transform.parent == null && o.name == names[0]);
            foreach (string name in names.Skip(1))
                found = found?.transform.Cast<Transform>().Select(t => t.gameObject).FirstOrDefault(o => o.name == name);
            return found;
        }

        public static void SetPointer(float x, float y)
        {
            Input.mousePosition = new Vector3(x, y, 0);
        }

        /// <summary>The key is down for the next frame.</summary>
        public static void PressKey(KeyCode key)
        {
            Input.keyDown = key;
        }

        /// <summary>Sends a message by name to the behaviours of one object, as the engine sends mouse and collision events.</summary>
        public static void Send(GameObject target, string message, object argument = null)
        {
            foreach (MonoBehaviour behaviour in target.GetComponents<MonoBehaviour>())
                Call(behaviour, message, argument);
        }

        /// <summary>One frame of 0.02 s. Returns the name of the scene loaded at its end, or null.</summary>
        public static string RunFrame()
        {
            Each("Start");
            Each("FixedUpdate");
            foreach (Rigidbody2D body in Live().Select(o => o.GetComponent<Rigidbody2D>()).Where(b => b).ToArray())
                body.Step();
            Each("Update");
            foreach (Routine routine in routines.ToArray())
                if (--routine.frames <= 0)
                    Resume(routine);
            Input.keyDown = KeyCode.None;
            string load = pendingLoad;
            if (load != null)
                LoadScene(load);
            return load;
        }

        static IEnumerable<GameObject> Live()
        {
            return objects.Where(o => o.activeInHierarchy);
        }

        /// <summary>Calls the message on every enabled behaviour of an active object, Start first where it has not run.</summary>
        static void Each(string message)
        {
            foreach (MonoBehaviour behaviour in objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToArray())
            {
                if (!behaviour || !behaviour.enabled || !behaviour.gameObject.activeInHierarchy)
                    continue;
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
                if (message != "Start")
                    Call(behaviour, message);
            }
        }

        internal static void Awake(IEnumerable<GameObject> entered)
        {
            foreach (MonoBehaviour behaviour in entered.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToArray())
                if (behaviour.enabled)
                    Call(behaviour, "Awake");
        }

        /// <summary>A script's exception is printed and the frame goes on, as in the engine.</summary>
        static void Call(MonoBehaviour behaviour, string message, object argument = null)
        {
            var key = (behaviour.GetType(), message);
            if (!methods.TryGetValue(key, out MethodInfo method))
                methods[key] = method = key.Item1.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                method?.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
            }
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            Resume(new Routine { owner = owner, body = body });
        }

        /// <summary>Runs a coroutine to its next yield; WaitForSeconds counts frames of 0.02 s.</summary>
        static void Resume(Routine routine)
        {
            routines.Remove(routine);
            if (!routine.owner || !routine.body.MoveNext())
                return;
            routine.frames = routine.body.Current is WaitForSeconds wait ? (int)Math.Round(wait.seconds / Time.deltaTime) : 1;
            routines.Add(routine);
        }
    }
}
