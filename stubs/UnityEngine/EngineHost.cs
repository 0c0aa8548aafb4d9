// Stand-in for the Unity engine (not rebuilt), host side and not Unity API: it holds the build list
// and the scene's objects, runs one frame as the engine's player loop would, releases keys and
// resets all engine state between runs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineHost
    {
        /// <summary>The build list: Application.LoadLevelAsync(n) runs builder n.</summary>
        public static Action[] scenes = new Action[0];
        public static List<GameObject> objects = new List<GameObject>();
        /// <summary>What Debug.LogError logged, script exceptions among them.</summary>
        public static List<string> errors = new List<string>();
        public static string openedURL;
        public static bool quit;

        internal static int loading = -1;
        internal static HashSet<KeyCode> keysUp = new HashSet<KeyCode>();
        internal static List<GameObject> destroying = new List<GameObject>();
        internal static List<(MonoBehaviour script, string method, float at)> invokes = new List<(MonoBehaviour, string, float)>();
        static List<(MonoBehaviour script, IEnumerator routine, float at, int frame)> coroutines = new List<(MonoBehaviour, IEnumerator, float, int)>();
        static HashSet<KeyCode> released = new HashSet<KeyCode>();
        static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();
        static int frame;
        static Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

        /// <summary>The object's scripts, for a host that calls their methods as buttons would.</summary>
        public static List<MonoBehaviour> Scripts(GameObject o)
        {
            return o.components.FindAll(c => c is MonoBehaviour).ConvertAll(c => (MonoBehaviour)c);
        }

        public static void ReleaseKey(KeyCode key)
        {
            released.Add(key);
        }

        public static void Reset()
        {
            Clear();
            PlayerPrefs.ints.Clear();
            errors.Clear();
            released.Clear();
            keysUp.Clear();
            Time.time = Time.deltaTime = 0;
            Time.timeScale = 1;
            Application.loadedLevel = 0;
            loading = -1;
            openedURL = null;
            quit = false;
        }

        /// <summary>
        /// One frame: a pending scene load, then Start for new scripts, FixedUpdate (not while time
        /// stands still), Update, OnCollisionEnter for new contacts, due Invokes and coroutines, and
        /// the Destroys asked for.
        /// </summary>
        public static void Frame(float deltaTime)
        {
            if (loading >= 0)
            {
                Clear();
                Application.loadedLevel = loading;
                loading = -1;
                scenes[Application.loadedLevel]();
            }
            frame++;
            Time.deltaTime = deltaTime * Time.timeScale;
            Time.time += Time.deltaTime;
            keysUp = released;
            released = new HashSet<KeyCode>();

            var scripts = new List<MonoBehaviour>();
            foreach (GameObject o in objects.ToArray())
                foreach (Component c in o.components)
                    if (c is MonoBehaviour m)
                        scripts.Add(m);
            foreach (MonoBehaviour m in scripts)
                if (!m.started && Live(m))
                {
                    m.started = true;
                    Send(m, "Start");
                }
            // FixedUpdate runs exactly once per frame here, whatever the frame's length. Unity
            // instead runs it zero or more times per frame at a fixed timestep.
            if (Time.timeScale > 0)
                foreach (MonoBehaviour m in scripts)
                    if (m.started && Live(m))
                        Send(m, "FixedUpdate");
            foreach (MonoBehaviour m in scripts)
                if (m.started && Live(m))
                    Send(m, "Update");

            // Collision messages come after Update here, whereas Unity sends them in its physics
            // step, before Update.
            Collide();

            var dueInvokes = invokes.FindAll(i => i.at <= Time.time);
            invokes.RemoveAll(i => i.at <= Time.time);
            foreach (var i in dueInvokes)
                if (!i.script.gameObject.destroyed && !Send(i.script, i.method))
                    Debug.LogError("Invoke: " + i.script.GetType().Name + " has no method " + i.method);
            var dueRoutines = coroutines.FindAll(c => c.at <= Time.time && c.frame < frame);
            coroutines.RemoveAll(c => c.at <= Time.time && c.frame < frame);
            foreach (var c in dueRoutines)
                if (!c.script.gameObject.destroyed)
                    Resume(c.script, c.routine);

            foreach (GameObject o in destroying.ToArray())
                Remove(o);
            destroying.Clear();
        }

        internal static void Awake(Component c)
        {
            if (c is MonoBehaviour m && !m.awoken)
            {
                m.awoken = true;
                Send(m, "Awake");
            }
        }

        internal static void AwakeAll(GameObject o)
        {
            foreach (Component c in o.components.ToArray())
                Awake(c);
            foreach (Transform child in o.transform.children.ToArray())
                if (child.gameObject.activeSelf)
                    AwakeAll(child.gameObject);
        }

        /// <summary>Runs the coroutine to its next yield; a WaitForSeconds holds it that long.</summary>
        internal static void Resume(MonoBehaviour script, IEnumerator routine)
        {
            try
            {
                if (routine.MoveNext())
                    coroutines.Add((script, routine, Time.time + (routine.Current is WaitForSeconds w ? w.seconds : 0), frame));
            }
            catch (Exception e)
            {
                Debug.LogError(script.GetType().Name + " coroutine: " + e.Message);
            }
        }

        internal static List<Collider> Colliders()
        {
            var found = new List<Collider>();
            foreach (GameObject o in objects)
                if (o.activeInHierarchy)
                    foreach (Component c in o.components)
                        if (c is Collider k)
                            found.Add(k);
            return found;
        }

        static bool Live(MonoBehaviour m)
        {
            return m.enabled && !m.gameObject.destroyed && m.gameObject.activeInHierarchy;
        }

        /// <summary>Calls a message method by name, whatever its visibility; false if the script has none.</summary>
        static bool Send(MonoBehaviour m, string name, params object[] args)
        {
            MethodInfo method;
            if (!methods.TryGetValue((m.GetType(), name, args.Length), out method))
            {
                for (Type t = m.GetType(); method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    method = Array.Find(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly),
                        x => x.Name == name && x.GetParameters().Length == args.Length);
                methods[(m.GetType(), name, args.Length)] = method;
            }
            if (method == null)
                return false;
            try
            {
                method.Invoke(m, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(m.GetType().Name + "." + name + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
            return true;
        }

        /// <summary>Two colliders that begin to overlap, one of them with a Rigidbody, each get OnCollisionEnter.</summary>
        static void Collide()
        {
            List<Collider> all = Colliders();
            var now = new HashSet<(Collider, Collider)>();
            var begun = new List<(Collider a, Collider b)>();
            for (int i = 0; i < all.Count; i++)
                for (int j = i + 1; j < all.Count; j++)
                {
                    Collider a = all[i], b = all[j];
                    if (a.gameObject == b.gameObject || (a.GetComponent<Rigidbody>() == null && b.GetComponent<Rigidbody>() == null) || !a.Overlaps(b))
                        continue;
                    now.Add((a, b));
                    if (!contacts.Contains((a, b)))
                        begun.Add((a, b));
                }
            contacts = now;
            foreach (var pair in begun)
            {
                Touch(pair.a, pair.b);
                Touch(pair.b, pair.a);
            }
        }

        static void Touch(Collider self, Collider other)
        {
            foreach (Component c in self.gameObject.components.ToArray())
                if (c is MonoBehaviour m)
                    Send(m, "OnCollisionEnter", new Collision { gameObject = other.gameObject, collider = other });
        }

        static void Remove(GameObject o)
        {
            if (o.destroyed)
                return;
            o.destroyed = true;
            objects.Remove(o);
            o.transform.parent?.children.Remove(o.transform);
            foreach (Transform child in o.transform.children.ToArray())
                Remove(child.gameObject);
        }

        static void Clear()
        {
            foreach (GameObject o in objects)
                o.destroyed = true;
            objects.Clear();
            invokes.Clear();
            coroutines.Clear();
            contacts.Clear();
            destroying.Clear();
        }
    }
}
