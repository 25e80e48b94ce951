// Stand-in for Unity's player loop, the part the scripts rely on: scene loading, Awake and Start, the
// fixed and frame updates, coroutines, Destroy, Instantiate and messages. The host (the player in
// example/) builds each scene through Builder and drives the frames.
using System.Collections;
using System.Reflection;
using UnityEngine.Advertisements;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FixedStep = 0.02f;
        public static Action<string> Builder;
        public static string SceneName { get; private set; }
        public static bool Quitting { get; private set; }
        public static IReadOnlyList<GameObject> Objects => scene;

        internal static readonly List<GameObject> scene = new();
        internal static string nextScene;
        static readonly List<Coroutine> routines = new();
        static readonly Dictionary<Object, double> doomed = new(ReferenceEqualityComparer.Instance);
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new();
        static bool loading;
        static int frame;
        static double clock, fixedClock;

        // A new start: PlayerPrefs read again from their file, then the first scene.
        public static void Boot(Action<string> builder, string firstScene)
        {
            Builder = builder;
            Quitting = false;
            clock = fixedClock = 0;
            Time.time = 0;
            Time.timeScale = 1;
            Advertisement.Reset();
            Input.keysDown.Clear();
            Input.buttonsHeld.Clear();
            Input.touches.Clear();
            PlayerPrefs.Load();
            Load(firstScene);
        }

        // Takes an object and its children out of the scene: a prefab the host keeps, which Find and tag
        // look-ups miss, which gets no messages and which Instantiate copies into the scene.
        public static void Template(GameObject prefab)
        {
            foreach (var g in Tree(prefab)) scene.Remove(g);
        }

        public static void Frame(Action input = null, float seconds = 1f / 60)
        {
            frame++;
            float step = seconds * Time.timeScale;
            clock += step;
            Time.time = (float)clock;
            RunStarts();
            Time.deltaTime = FixedStep;
            while (fixedClock + FixedStep <= clock + 1e-9)
            {
                fixedClock += FixedStep;
                Broadcast("FixedUpdate");
                foreach (var g in scene.ToArray())
                    if (g.activeInHierarchy && g.GetComponent<Rigidbody2D>() is { } body)
                        g.transform.position += (Vector3)(body.velocity * FixedStep);
            }
            Time.deltaTime = step;
            input?.Invoke();
            RunStarts();
            Broadcast("Update");
            foreach (var c in routines.ToArray())
            {
                if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) c.done = true;
                else if (!c.done && frame >= c.dueFrame && clock >= c.due - 1e-9) c.done = !Step(c);
            }
            routines.RemoveAll(c => c.done);
            foreach (var (obj, due) in doomed.ToArray())
                if (due <= clock + 1e-9)
                {
                    doomed.Remove(obj);
                    Kill(obj);
                }
            if (nextScene != null) Load(nextScene);
        }

        // A message to every script on an active object, private methods included, as Unity's are.
        public static void Send(GameObject g, string message, object argument = null)
        {
            // Unlike Unity's SendMessage, which by default logs an error when no script has the
            // method, a message no script handles is passed over silently here, and the method is
            // matched by name and argument count only.
            foreach (var b in g.components.OfType<MonoBehaviour>().ToArray())
                if (g.activeInHierarchy && b.enabled && !b.destroyed)
                    Call(b, message, argument == null ? null : new[] { argument });
        }

        public static MethodInfo Method(Type type, string name, int argumentCount)
        {
            if (!methods.TryGetValue((type, name, argumentCount), out var m))
                methods[(type, name, argumentCount)] = m = type
                    .GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == argumentCount);
            return m;
        }

        // A script's exception prints one line, as Unity's console does, and the frame goes on.
        public static void Call(MonoBehaviour b, string name, object[] arguments = null)
        {
            var m = Method(b.GetType(), name, arguments?.Length ?? 0);
            try
            {
                m?.Invoke(b, arguments);
            }
            catch (TargetInvocationException e)
            {
                Report(b, name, e.InnerException);
            }
        }

        public static void Quit()
        {
            if (Quitting) return;
            Broadcast("OnApplicationQuit");
            Teardown();
            PlayerPrefs.Save();
            Quitting = true;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine { owner = owner, routine = routine };
            if (Step(c)) routines.Add(c);
            return c;
        }

        internal static void Destroy(Object obj, float t)
        {
            if (obj is null || obj.destroyed) return;
            double due = clock + t;
            if (!doomed.TryGetValue(obj, out var earlier) || due < earlier) doomed[obj] = due;
        }

        internal static GameObject Clone(GameObject original, Vector3? position, Quaternion? rotation)
        {
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            var copy = Copy(original, null, map);
            copy.name = original.name + "(Clone)";
            if (position.HasValue) copy.transform.position = position.Value;
            if (rotation.HasValue) copy.transform.rotation = rotation.Value;
            foreach (var c in map.Values.OfType<Component>().Where(c => c is not Transform))
                Remap(c, map);
            WakeUp(copy);
            return copy;
        }

        /// <summary>
        /// Only Awake is sent here, while Unity also sends OnEnable after Awake and on every
        /// activation; no script ever gets OnEnable in this stub.
        /// </summary>
        internal static void WakeUp(GameObject root)
        {
            if (loading) return;
            foreach (var g in Tree(root))
                foreach (var b in g.components.OfType<MonoBehaviour>().ToArray())
                    if (!b.awoken && g.activeInHierarchy)
                    {
                        b.awoken = true;
                        Call(b, "Awake");
                    }
        }

        static bool Step(Coroutine c)
        {
            try
            {
                if (!c.routine.MoveNext()) return false;
            }
            catch (Exception e)
            {
                Report(c.owner, "coroutine", e);
                return false;
            }
            c.due = clock + (c.routine.Current is WaitForSeconds w ? w.seconds : 0);
            c.dueFrame = frame + 1;
            return true;
        }

        static void Report(MonoBehaviour b, string where, Exception e) =>
            Console.WriteLine($"{e.GetType().Name}: {e.Message} ({b.GetType().Name}.{where} on {b.gameObject.name})");

        static void Load(string name)
        {
            nextScene = null;
            Teardown();
            SceneName = name;
            loading = true;
            Builder(name);
            loading = false;
            foreach (var g in scene.Where(g => g.transform.parent == null).ToArray()) WakeUp(g);
        }

        static void Teardown()
        {
            foreach (var g in scene.ToArray()) Kill(g);
            scene.Clear();
            routines.Clear();
            doomed.Clear();
        }

        static void RunStarts()
        {
            for (bool any = true; any;)
            {
                any = false;
                foreach (var g in scene.ToArray())
                    foreach (var b in g.components.OfType<MonoBehaviour>().ToArray())
                        if (b.awoken && !b.started && b.enabled && g.activeInHierarchy)
                        {
                            b.started = any = true;
                            Call(b, "Start");
                        }
            }
        }

        static void Broadcast(string message)
        {
            foreach (var g in scene.ToArray())
                foreach (var b in g.components.OfType<MonoBehaviour>().ToArray())
                    if (b.started && b.enabled && g.activeInHierarchy) Call(b, message);
        }

        static void Kill(Object obj)
        {
            if (obj.destroyed) return;
            // A component destroyed on its own just leaves its object here, with no OnDisable or
            // OnDestroy, which Unity sends to a destroyed script.
            if (obj is not GameObject root)
            {
                obj.destroyed = true;
                ((Component)obj).gameObject.components.Remove((Component)obj);
                return;
            }
            var tree = Tree(root);
            foreach (var g in tree)
            {
                foreach (var b in g.components.OfType<MonoBehaviour>().Where(b => b.awoken))
                {
                    if (g.activeInHierarchy && b.enabled) Call(b, "OnDisable");
                    Call(b, "OnDestroy");
                }
            }
            foreach (var g in tree)
            {
                g.destroyed = true;
                g.components.ForEach(c => c.destroyed = true);
                scene.Remove(g);
            }
            root.transform.parent?.children.Remove(root.transform);
        }

        static List<GameObject> Tree(GameObject root)
        {
            var all = new List<GameObject> { root };
            for (int i = 0; i < all.Count; i++) all.AddRange(all[i].transform.children.Select(t => t.gameObject));
            return all;
        }

        static GameObject Copy(GameObject original, Transform parent, Dictionary<object, object> map)
        {
            var g = new GameObject(original.name) { tag = original.tag };
            if (!original.activeSelf) g.SetActive(false);
            g.transform.parent = parent;
            g.transform.localPosition = original.transform.localPosition;
            g.transform.rotation = original.transform.rotation;
            map[original] = g;
            map[original.transform] = g.transform;
            foreach (var c in original.components)
            {
                var k = c.Copy();
                k.gameObject = g;
                if (k is MonoBehaviour b) b.awoken = b.started = false;
                g.components.Add(k);
                map[c] = k;
            }
            foreach (var child in original.transform.children.ToArray()) Copy(child.gameObject, g.transform, map);
            return g;
        }

        // References inside the copy point into the copy; arrays are copied too.
        static void Remap(Component c, Dictionary<object, object> map)
        {
            for (var t = c.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var value = f.GetValue(c);
                    if (value is Object o && map.TryGetValue(o, out var mapped)) f.SetValue(c, mapped);
                    else if (value is Array array)
                    {
                        var copy = (Array)array.Clone();
                        for (int i = 0; i < copy.Length; i++)
                            if (copy.GetValue(i) is Object e && map.TryGetValue(e, out var m)) copy.SetValue(m, i);
                        f.SetValue(c, copy);
                    }
                }
        }
    }
}
