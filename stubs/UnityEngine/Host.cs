// Stand-in of the Unity engine: the host side. It keeps the scene's objects, steps frames of 1/60 s
// (Awake, Main, Start, FixedUpdate, physics, Update, Invoke and coroutines, LateUpdate, OnGUI,
// destroys and level loads), builds levels through the builders a host registers, and takes the
// host's input: axes, pressed buttons and keys, clicks, typing and slider values. Not the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>
        /// Every frame here lasts exactly 1/60 s times Time.timeScale, so a run can be repeated
        /// exactly; in Unity, deltaTime follows the real frame rate.
        /// </summary>
        public const float FrameTime = 1f / 60f;
        const double Epsilon = 1e-6;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static bool building;
        internal static int? pendingLevel;
        internal static bool quit;

        static readonly Dictionary<int, Action> levels = new Dictionary<int, Action>();
        static readonly HashSet<Component> awoken = new HashSet<Component>();
        static readonly HashSet<Component> started = new HashSet<Component>();
        static readonly List<Timed> timers = new List<Timed>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();
        static List<GUIEntry> drawing = new List<GUIEntry>();
        static readonly HashSet<string> nextDown = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        static string click, typed;
        static float? slide;
        static int frame;
        static double clock;

        sealed class Timed { public MonoBehaviour owner; public string method; public double at; }
        sealed class Routine { public MonoBehaviour owner; public IEnumerator body; public double at; public int after; public Coroutine wait; public Coroutine handle; }

        /// <summary>What the last frame's GUI calls showed, in order.</summary>
        public static IReadOnlyList<GUIEntry> Screen { get; private set; } = new List<GUIEntry>();
        /// <summary>The live, active objects of the scene.</summary>
        public static IEnumerable<GameObject> Objects { get { return objects.Where(g => g.Live).ToArray(); } }
        /// <summary>True once the game has called Application.Quit.</summary>
        public static bool Quitted { get { return quit; } }

        /// <summary>Registers the builder of level n, which lays out that scene's objects.</summary>
        public static void Register(int level, Action builder) { levels[level] = builder; }

        /// <summary>Clears the scene and builds level n now, as opening that scene.</summary>
        public static void Open(int level)
        {
            Clear();
            building = true;
            try { levels[level](); }
            finally { building = false; }
            Application.loadedLevel = level;
            foreach (GameObject g in objects.ToArray()) if (g.Live) AwakeObject(g);
        }

        /// <summary>Empties the scene and the engine's timing and input state (for tests).</summary>
        public static void Reset()
        {
            Clear();
            levels.Clear();
            clock = 0; Time.time = 0; Time.deltaTime = 0; Time.timeScale = 1;
            Input.axes.Clear(); Input.down.Clear(); nextDown.Clear();
            click = typed = null; slide = null; quit = false; pendingLevel = null;
            Screen = new List<GUIEntry>();
            Application.loadedLevel = 0;
        }

        static void Clear()
        {
            foreach (GameObject g in objects) g.destroyed = true;
            objects.Clear(); destroyQueue.Clear(); timers.Clear(); routines.Clear(); touching.Clear();
            awoken.Clear(); started.Clear();
        }

        public static void Axis(string name, float value) { Input.axes[name] = value; }
        /// <summary>Holds a button or key down for the next frame only.</summary>
        public static void Press(string name) { nextDown.Add(name); }
        /// <summary>Clicks, in the next frame, the button that shows this text or texture name.</summary>
        public static void Click(string text) { click = text; }
        /// <summary>Types this text into the next text field.</summary>
        public static void Type(string text) { typed = text; }
        /// <summary>Sets the next slider to this value.</summary>
        public static void Slide(float value) { slide = value; }

        public static void Frames(int n) { for (int i = 0; i < n && !quit; i++) Step(); }

        /// <summary>Steps one frame of 1/60 s.</summary>
        public static void Step()
        {
            frame++;
            Time.deltaTime = FrameTime * Time.timeScale;
            clock += FrameTime * (double)Time.timeScale;
            Time.time = (float)clock;
            Input.down.Clear(); Input.down.UnionWith(nextDown); nextDown.Clear();

            foreach (MonoBehaviour mb in Running())
                if (!started.Contains(mb) && awoken.Contains(mb))
                {
                    started.Add(mb);
                    // Unity sends no Main message; this stub calls a method of that name just
                    // before Start.
                    Call(mb, "Main", null, true);
                    Call(mb, "Start", null, true);
                }
            // FixedUpdate and the physics step run exactly once per frame here, whatever the time
            // scale; Unity runs them on a fixed step of 0.02 s by default, zero or more times in a
            // frame.
            Each("FixedUpdate");
            Physics();
            Each("Update");
            RunTimers();
            RunRoutines();
            Each("LateUpdate");

            // OnGUI runs once per frame here, and GUI.changed is reset before each script; Unity
            // calls OnGUI several times per frame, for layout, repaint and each input event.
            drawing = new List<GUIEntry>();
            foreach (MonoBehaviour mb in Running())
            {
                GUI.changed = false;
                Call(mb, "OnGUI", null, true);
            }
            Screen = drawing;
            click = null;
            Input.down.Clear();

            while (destroyQueue.Count > 0)
            {
                Object[] queue = destroyQueue.ToArray();
                destroyQueue.Clear();
                foreach (Object o in queue) DestroyNow(o);
            }
            if (pendingLevel.HasValue)
            {
                int n = pendingLevel.Value;
                pendingLevel = null;
                Open(n);
            }
        }

        static IEnumerable<MonoBehaviour> Running()
        {
            foreach (GameObject g in objects.ToArray())
                if (g.Live)
                    foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>().ToArray())
                        if (mb.enabled && !mb.destroyed && g.Live) yield return mb;
        }

        static void Each(string callback)
        {
            foreach (MonoBehaviour mb in Running())
                if (started.Contains(mb)) Call(mb, callback, null, true);
        }

        internal static void AwakeTree(GameObject root)
        {
            foreach (GameObject g in root.Tree().ToArray()) if (g.activeSelf) AwakeObject(g);
        }

        internal static void AwakeObject(GameObject g)
        {
            if (building) return;
            foreach (Component c in g.components.ToArray()) AwakeComponent(c);
        }

        internal static void AwakeComponent(Component c)
        {
            if (c is MonoBehaviour && !c.destroyed && awoken.Add(c)) Call((MonoBehaviour)c, "Awake", null, true);
        }

        static MethodInfo[] Methods(Type t, string name)
        {
            MethodInfo[] found;
            if (!methods.TryGetValue((t, name), out found))
            {
                var list = new List<MethodInfo>();
                for (Type b = t; b != null && b != typeof(MonoBehaviour); b = b.BaseType)
                    list.AddRange(b.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .Where(m => m.Name == name && m.GetParameters().Length <= 1 && !list.Any(o => o.GetBaseDefinition() == m.GetBaseDefinition())));
                methods[(t, name)] = found = list.ToArray();
            }
            return found;
        }

        /// <summary>
        /// Calls the method of that name (any access) that takes the value given, starting it as a
        /// coroutine when it returns IEnumerator; false when there is none.
        /// </summary>
        internal static bool Call(MonoBehaviour mb, string name, object value, bool noArgument = false)
        {
            MethodInfo[] candidates = Methods(mb.GetType(), name);
            MethodInfo m = null;
            object[] args = new object[0];
            if (value == null) m = candidates.FirstOrDefault(c => c.GetParameters().Length == 0);
            if (m == null && !noArgument)
                foreach (MethodInfo c in candidates.Where(c => c.GetParameters().Length == 1))
                {
                    Type p = c.GetParameters()[0].ParameterType;
                    if (value == null ? !p.IsValueType : p.IsInstanceOfType(value)) { m = c; args = new[] { value }; break; }
                    if (value is IConvertible && (p.IsPrimitive || p == typeof(string)))
                    {
                        m = c; args = new[] { Convert.ChangeType(value, p, System.Globalization.CultureInfo.InvariantCulture) };
                    }
                }
            if (m == null) m = candidates.FirstOrDefault(c => c.GetParameters().Length == 0);
            if (m == null) return false;
            object result = m.Invoke(mb, args);
            if (result is IEnumerator) StartCoroutine(mb, (IEnumerator)result);
            return true;
        }

        internal static void Invoke(MonoBehaviour owner, string method, float delay)
        {
            timers.Add(new Timed { owner = owner, method = method, at = clock + delay });
        }

        internal static void CancelInvoke(MonoBehaviour owner, string method)
        {
            timers.RemoveAll(t => t.owner == (object)owner && (method == null || t.method == method));
        }

        static void RunTimers()
        {
            foreach (Timed t in timers.ToArray())
            {
                if (t.owner.destroyed || t.owner.gameObject.destroyed) { timers.Remove(t); continue; }
                if (clock + Epsilon < t.at || !t.owner.gameObject.Live || !timers.Contains(t)) continue;
                timers.Remove(t);
                Call(t.owner, t.method, null, true);
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var r = new Routine { owner = owner, body = body, handle = new Coroutine() };
            Advance(r);
            if (!r.handle.done) routines.Add(r);
            return r.handle;
        }

        static void Advance(Routine r)
        {
            if (!r.body.MoveNext()) { r.handle.done = true; return; }
            object y = r.body.Current;
            r.after = frame;
            r.wait = y as Coroutine;
            r.at = y is WaitForSeconds ? clock + ((WaitForSeconds)y).seconds : 0;
        }

        static void RunRoutines()
        {
            foreach (Routine r in routines.ToArray())
            {
                if (r.owner.destroyed || r.owner.gameObject.destroyed) { routines.Remove(r); continue; }
                // A routine whose object is not live only pauses here and resumes when the object
                // is live again; Unity stops all coroutines of an object that is deactivated.
                if (!r.owner.gameObject.Live || frame <= r.after || clock + Epsilon < r.at || (r.wait != null && !r.wait.done)) continue;
                if (!routines.Contains(r)) continue;
                Advance(r);
                if (r.handle.done) routines.Remove(r);
            }
        }

        internal static IEnumerable<Collider> LiveColliders()
        {
            return objects.Where(g => g.Live).SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled && !c.destroyed).ToArray();
        }

        /// <summary>A collider's box: its object's position plus or minus localScale/2.</summary>
        internal static void Box(Collider c, out Vector3 min, out Vector3 max)
        {
            // Each collider is taken as an unrotated box from its object's position and
            // localScale, whatever its shape; Unity also uses the collider's own size, center and
            // rotation.
            Vector3 p = c.transform.position, h = c.transform.localScale / 2;
            min = p - new Vector3(Math.Abs(h.x), Math.Abs(h.y), Math.Abs(h.z));
            max = p + new Vector3(Math.Abs(h.x), Math.Abs(h.y), Math.Abs(h.z));
        }

        static void Physics()
        {
            foreach (GameObject g in objects.ToArray())
            {
                Rigidbody rb = g.Live ? g.rigidbody : null;
                // Bodies move by their velocity alone here; Unity's Rigidbody also applies gravity
                // (on by default), drag and collision response.
                if (rb != null && !rb.isKinematic) g.transform.position += rb.velocity * Time.deltaTime;
            }
            Collider[] all = LiveColliders().ToArray();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < all.Length; i++)
                for (int j = i + 1; j < all.Length; j++)
                {
                    Collider a = all[i], b = all[j];
                    // Any overlapping pair with a trigger gets messages here; Unity sends trigger
                    // messages only when at least one of the two has a Rigidbody.
                    if (a.gameObject == b.gameObject || !(a.isTrigger || b.isTrigger)) continue;
                    Vector3 amin, amax, bmin, bmax;
                    Box(a, out amin, out amax); Box(b, out bmin, out bmax);
                    if (amin.x > bmax.x || bmin.x > amax.x || amin.y > bmax.y || bmin.y > amax.y || amin.z > bmax.z || bmin.z > amax.z) continue;
                    now.Add((a, b));
                }
            foreach (var pair in now)
            {
                if (pair.Item1.destroyed || pair.Item2.destroyed) continue;
                string message = touching.Contains(pair) ? "OnTriggerStay" : "OnTriggerEnter";
                Trigger(pair.Item1, pair.Item2, message);
                Trigger(pair.Item2, pair.Item1, message);
            }
            // Pairs that stop overlapping are dropped with no message; Unity sends OnTriggerExit
            // to both sides.
            touching.Clear();
            touching.UnionWith(now);
        }

        static void Trigger(Collider self, Collider other, string message)
        {
            foreach (MonoBehaviour mb in self.gameObject.components.OfType<MonoBehaviour>().ToArray())
                if (!mb.destroyed && !self.gameObject.destroyed) Call(mb, message, other);
        }

        internal static void Draw(string kind, Rect rect, string text)
        {
            drawing.Add(new GUIEntry { kind = kind, rect = rect, text = text ?? string.Empty });
        }

        internal static bool Button(Rect rect, string text)
        {
            Draw("Button", rect, text);
            if (click == null || click.Trim() != text.Trim()) return false;
            click = null;
            return true;
        }

        internal static string TakeTyped() { string t = typed; typed = null; return t; }
        internal static float? TakeSlide() { float? v = slide; slide = null; return v; }

        internal static void DestroyNow(Object o)
        {
            if (o == null) return;
            var g = o as GameObject;
            if (g != null)
            {
                if (g.transform.parentRaw != null) g.transform.parentRaw.children.Remove(g.transform);
                foreach (GameObject d in g.Tree().ToArray())
                {
                    d.destroyed = true;
                    foreach (Component c in d.components) c.destroyed = true;
                    objects.Remove(d);
                }
                return;
            }
            var comp = o as Component;
            // Destroying a Transform here only marks it destroyed while its object stays; Unity
            // refuses to destroy a Transform and logs an error.
            if (comp != null && !(comp is Transform)) { comp.destroyed = true; comp.gameObject.components.Remove(comp); }
            else o.destroyed = true;
        }
    }
}
