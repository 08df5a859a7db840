// Plain stand-in for the Unity engine: the host's side of it, which is not Unity's API. The host
// registers the scenes, runs frames, presses keys, sets axes, hands over phrases, sends triggers and
// clicks, and quits; everything else in this assembly is the engine that the scripts see.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.Windows.Speech;

namespace UnityEngine
{
    public static class PlayMode
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(string, Action)> scenes = new List<(string, Action)>();
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        internal static int? pendingScene;
        internal static Scene scene;
        internal static int frameCount;
        static bool building;
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>
        /// The scenes in build order, each a name and the method that builds its objects.
        /// </summary>
        public static void Scenes(params (string name, Action build)[] buildOrder)
        {
            scenes.Clear();
            foreach (var s in buildOrder) scenes.Add((s.name, s.build));
        }

        /// <summary>
        /// The objects of the loaded scene, in the order of creation.
        /// </summary>
        public static IEnumerable<GameObject> Objects { get { return objects.ToArray(); } }

        /// <summary>
        /// Hands an object of the scene over as an asset (a prefab): it is never updated nor found,
        /// and only its clones run.
        /// </summary>
        public static GameObject Asset(GameObject prefab)
        {
            objects.Remove(prefab);
            foreach (Transform child in prefab.transform.children) Asset(child.gameObject);
            return prefab;
        }

        /// <summary>
        /// One frame: Start for the new behaviours, Update for all, then coroutines, rigidbodies and
        /// dictation time-outs; a scene load waits for the end of the frame.
        /// </summary>
        public static void Frame()
        {
            frameCount++;
            Time.time += Time.deltaTime;
            StartNew();
            foreach (MonoBehaviour b in Behaviours(objects))
            {
                if (b.stage == 3 && b.enabled && b.gameObject.activeInHierarchy) Send(b, "Update");
            }
            foreach (MonoBehaviour b in Behaviours(objects))
            {
                foreach (Coroutine c in b.coroutines.ToArray())
                {
                    if (!b || !b.coroutines.Contains(c) || !c.Ready) continue;
                    Call(b.GetType().Name + " coroutine", c.Step);
                    if (c.done) b.coroutines.Remove(c);
                }
            }
            foreach (GameObject go in objects.ToArray())
            {
                Rigidbody body = go.GetComponent<Rigidbody>();
                if (body != null) go.transform.position += body.velocity * Time.deltaTime;
            }
            foreach (DictationRecognizer d in DictationRecognizer.running.ToArray())
            {
                Call("DictationRecognizer", d.Tick);
            }
            keys.Clear();
            if (pendingScene.HasValue) Load(pendingScene.Value);
        }

        /// <summary>
        /// Whether a coroutine of an active behaviour is still to run.
        /// </summary>
        public static bool Pending
        {
            get { return Behaviours(objects).Any(b => b.coroutines.Count > 0); }
        }

        /// <summary>
        /// The key is down, and held, during the next frame only.
        /// </summary>
        public static void Press(KeyCode key) { keys.Add(key); }

        public static void SetAxis(string axisName, float value) { axes[axisName] = value; }

        /// <summary>
        /// The microphone hears a phrase: every running recognizer gets it.
        /// </summary>
        public static void Hear(string phrase)
        {
            foreach (KeywordRecognizer k in KeywordRecognizer.running.ToArray())
            {
                if (KeywordRecognizer.running.Contains(k)) Call("KeywordRecognizer", () => k.Hear(phrase));
            }
            foreach (DictationRecognizer d in DictationRecognizer.running.ToArray())
            {
                if (DictationRecognizer.running.Contains(d)) Call("DictationRecognizer", () => d.Hear(phrase));
            }
        }

        public static void Enter(GameObject trigger, Collider other)
        {
            foreach (MonoBehaviour b in Behaviours(new[] { trigger })) Send(b, "OnTriggerEnter", other);
        }

        public static void Exit(GameObject trigger, Collider other)
        {
            foreach (MonoBehaviour b in Behaviours(new[] { trigger })) Send(b, "OnTriggerExit", other);
        }

        /// <summary>
        /// The pointer clicks the object: its click handlers run.
        /// </summary>
        public static void Click(GameObject target)
        {
            foreach (IPointerClickHandler handler in target.components.OfType<IPointerClickHandler>().ToArray())
            {
                Call(handler.GetType().Name + ".OnPointerClick", () => handler.OnPointerClick(new PointerEventData()));
            }
        }

        /// <summary>
        /// Sends OnApplicationQuit, then ends the play session: the scene is destroyed (its scripts
        /// release their recognizers), and the input and the clock are cleared, as for a new start.
        /// </summary>
        public static void Quit()
        {
            foreach (MonoBehaviour b in Behaviours(objects)) Send(b, "OnApplicationQuit");
            foreach (GameObject go in objects.ToArray()) go.Destroy();
            keys.Clear();
            axes.Clear();
            pendingScene = null;
            Time.time = 0f;
            Time.timeScale = 1f;
        }

        /// <summary>
        /// The state an Animator last played, or null.
        /// </summary>
        public static string State(Animator animator) { return animator.state; }

        /// <summary>
        /// The names of the Animator's parameters that are set true.
        /// </summary>
        public static IEnumerable<string> TrueBools(Animator animator)
        {
            return animator.bools.Where(p => p.Value).Select(p => p.Key).ToArray();
        }

        static void Load(int index)
        {
            pendingScene = null;
            if (index < 0 || index >= scenes.Count)
            {
                Console.Error.WriteLine("Scene " + index + " is not in the build");
                return;
            }
            foreach (GameObject go in objects.ToArray()) go.Destroy();
            scene = new Scene { buildIndex = index, name = scenes[index].Item1 };
            Console.WriteLine("scene " + scene.name);
            building = true;
            try
            {
                scenes[index].Item2();
            }
            finally
            {
                building = false;
            }
            Wake(Behaviours(objects));
            StartNew();
        }

        internal static void Wake(GameObject root)
        {
            List<GameObject> tree = new List<GameObject>();
            Collect(root, tree);
            Wake(Behaviours(tree));
        }

        static void Collect(GameObject go, List<GameObject> tree)
        {
            tree.Add(go);
            foreach (Transform child in go.transform.children) Collect(child.gameObject, tree);
        }

        /// <summary>
        /// First Awake for all, then OnEnable for all; a scene being built waits until it is whole.
        /// </summary>
        internal static void Wake(IList<MonoBehaviour> behaviours)
        {
            if (building) return;
            foreach (MonoBehaviour b in behaviours)
            {
                if (b.stage != 0 || !b.gameObject.activeInHierarchy) continue;
                b.stage = 1;
                Send(b, "Awake");
            }
            foreach (MonoBehaviour b in behaviours)
            {
                if (b.stage != 1 || !b.enabled || !b.gameObject.activeInHierarchy) continue;
                b.stage = 2;
                Send(b, "OnEnable");
            }
        }

        static void StartNew()
        {
            foreach (MonoBehaviour b in Behaviours(objects))
            {
                if (b.stage != 2 || !b.enabled || !b.gameObject.activeInHierarchy) continue;
                b.stage = 3;
                Send(b, "Start");
            }
        }

        static List<MonoBehaviour> Behaviours(IEnumerable<GameObject> from)
        {
            return from.Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();
        }

        /// <summary>
        /// Calls the behaviour's method of that name, private ones too, as Unity sends messages.
        /// </summary>
        internal static void Send(MonoBehaviour b, string message, params object[] args)
        {
            Type type = b.GetType();
            if (!messages.TryGetValue((type, message), out MethodInfo method))
            {
                method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                messages[(type, message)] = method;
            }
            if (method != null && b) Call(type.Name + "." + message, () => method.Invoke(b, args));
        }

        /// <summary>
        /// An exception is written to standard error in one line, and the frame goes on.
        /// </summary>
        static void Call(string where, Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                Console.Error.WriteLine(where + ": " + e.GetType().Name + ": " + e.Message.Replace('\n', ' '));
            }
        }
    }
}
