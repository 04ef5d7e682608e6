// Stand-in for the Unity player loop: the host and the tests call Engine.Step to run frames
// (Start, FixedUpdate, Update, LateUpdate, coroutines and deferred Destroy) and Time follows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        static readonly List<GameObject> sceneObjects = new List<GameObject>();
        static readonly HashSet<Component> started = new HashSet<Component>();
        static readonly List<(Object obj, float at)> pendingDestroys = new List<(Object, float)>();
        static readonly Dictionary<(Type, string), MethodInfo> messageCache = new Dictionary<(Type, string), MethodInfo>();

        internal static void Track(GameObject go) { if (!sceneObjects.Contains(go)) sceneObjects.Add(go); }
        internal static void Forget(GameObject go) => sceneObjects.Remove(go);
        internal static IEnumerable<GameObject> AllObjects() => sceneObjects.Where(g => g).ToArray();
        internal static IEnumerable<Component> AllComponents() => AllObjects().Where(g => g.activeInHierarchy).SelectMany(g => g.components.ToArray()).Where(c => c);

        internal static void QueueDestroy(Object obj, float delay) => pendingDestroys.Add((obj, Time.time + delay));

        /// <summary>Runs Awake (and OnEnable when enabled) once for a component that has entered the scene.</summary>
        internal static void Wake(Component c)
        {
            if (c is Behaviour b)
            {
                if (!b.awoken)
                {
                    b.awoken = true;
                    CallMessage(c, "Awake");
                    if (!c) return;
                }
                if (b.enabled && c.gameObject.activeInHierarchy) CallMessage(c, "OnEnable");
            }
        }

        /// <summary>Calls a Unity message (Awake, Start, Update...) declared on the object's type or a base type.</summary>
        public static object CallMessage(object target, string method, object arg = null)
        {
            var type = target.GetType();
            if (!messageCache.TryGetValue((type, method), out var mi))
            {
                for (var t = type; t != null && mi == null; t = t.BaseType)
                    mi = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == method && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition);
                messageCache[(type, method)] = mi;
            }
            if (mi == null) return null;
            try
            {
                var result = mi.Invoke(target, mi.GetParameters().Length == 0 ? null : new[] { arg });
                if (result is IEnumerator routine && target is MonoBehaviour mb && method == "Start") mb.StartCoroutine(routine);
                return result;
            }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                Debug.LogException(e.InnerException);
                return null;
            }
        }

        /// <summary>Runs one frame of the given length.</summary>
        public static void Step(float deltaTime = 0.02f)
        {
            Time.deltaTime = deltaTime;
            // Unlike Unity, where fixedDeltaTime is a separate setting and FixedUpdate may run
            // zero or several times a frame, here it is forced to the frame length and FixedUpdate
            // runs exactly once per step.
            Time.fixedDeltaTime = deltaTime;
            var live = AllComponents().OfType<Behaviour>().Where(b => b.enabled && b.awoken).ToList();
            foreach (var b in live)
                if (b && started.Add(b)) CallMessage(b, "Start");
            Time.time += deltaTime;
            Time.fixedTime = Time.time;
            Time.unscaledTime = Time.time;
            Time.frameCount++;
            foreach (var b in live) if (b && b.isActiveAndEnabled) CallMessage(b, "FixedUpdate");
            foreach (var b in live) if (b && b.isActiveAndEnabled) CallMessage(b, "Update");
            foreach (var b in live) if (b && b.isActiveAndEnabled) CallMessage(b, "LateUpdate");
            foreach (var mb in live.OfType<MonoBehaviour>())
            {
                if (!mb || !mb.isActiveAndEnabled) continue;
                foreach (var routine in mb.coroutines.ToArray())
                    if (!Advance(routine)) mb.coroutines.Remove(routine);
            }
            foreach (var d in pendingDestroys.Where(d => d.at <= Time.time).ToArray())
            {
                pendingDestroys.Remove(d);
                if (d.obj) d.obj.DestroyNow();
            }
        }

        /// <summary>Steps frames until the given seconds have passed.</summary>
        public static void Run(float seconds, float deltaTime = 0.02f)
        {
            for (float t = 0; t < seconds - 1e-5f; t += deltaTime) Step(deltaTime);
        }

        static readonly Dictionary<IEnumerator, float> waits = new Dictionary<IEnumerator, float>();
        /// <summary>Moves a coroutine on by one frame; returns false when it has ended.</summary>
        internal static bool Advance(IEnumerator routine)
        {
            if (waits.TryGetValue(routine, out var until))
            {
                if (Time.time < until) return true;
                waits.Remove(routine);
            }
            if (routine.Current is IEnumerator inner && inner.MoveNext()) return true;
            if (!routine.MoveNext()) return false;
            if (routine.Current is WaitForSeconds w) waits[routine] = Time.time + w.seconds;
            return true;
        }

        /// <summary>Points the fields of a copied component at the copies of the objects it referenced.</summary>
        internal static void RemapFields(Component c, Dictionary<Object, Object> map)
        {
            for (var t = c.GetType(); t != null && t != typeof(Component); t = t.BaseType)
            {
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var value = f.GetValue(c);
                    if (value is Events.UnityEventBase unityEvent) f.SetValue(c, unityEvent.Copy(map));
                    else if (value is Object o && map.TryGetValue(o, out var mapped)) f.SetValue(c, mapped);
                    else if (value is Array arr && typeof(Object).IsAssignableFrom(f.FieldType.GetElementType()))
                    {
                        var copy = (Array)arr.Clone();
                        for (int i = 0; i < copy.Length; i++)
                            if (copy.GetValue(i) is Object e && map.TryGetValue(e, out var me)) copy.SetValue(me, i);
                        f.SetValue(c, copy);
                    }
                    else if (value is IList list && f.FieldType.IsGenericType && typeof(Object).IsAssignableFrom(f.FieldType.GetGenericArguments()[0]))
                    {
                        var copy = (IList)Activator.CreateInstance(f.FieldType);
                        foreach (var e in list) copy.Add(e is Object eo && map.TryGetValue(eo, out var me) ? me : e);
                        f.SetValue(c, copy);
                    }
                    else if (value is Array other)
                    {
                        var copy = (Array)other.Clone();
                        if (IsPlainStruct(copy.GetType().GetElementType()))
                            for (int i = 0; i < copy.Length; i++) copy.SetValue(RemapStruct(copy.GetValue(i), map), i);
                        f.SetValue(c, copy);
                    }
                    else if (value is IList plain && f.FieldType.IsGenericType && !(value is Array))
                        f.SetValue(c, Activator.CreateInstance(f.FieldType, plain));
                    else if (value != null && IsPlainStruct(f.FieldType))
                        f.SetValue(c, RemapStruct(value, map));
                }
            }
        }

        static bool IsPlainStruct(Type type) => type.IsValueType && !type.IsPrimitive && !type.IsEnum;

        /// <summary>A struct (boxed) whose fields that name copied objects now name their copies (a child locator's pairs, renderer infos).</summary>
        static object RemapStruct(object boxed, Dictionary<Object, Object> map)
        {
            foreach (var f in boxed.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                if (f.GetValue(boxed) is Object o && map.TryGetValue(o, out var mapped)) f.SetValue(boxed, mapped);
            return boxed;
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; } = 0.02f;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float fixedTime { get; internal set; }
        public static float unscaledTime { get; internal set; }
        public static int frameCount { get; internal set; }
    }

    public static class Debug
    {
        public static event Action<string> onLog;
        static void Write(string level, object message)
        {
            var text = $"[{level}] {message}";
            // With no onLog handler the message is lost, whereas Unity also writes it to the
            // console and log file.
            onLog?.Invoke(text);
        }
        public static void Log(object message) => Write("Info", message);
        public static void LogWarning(object message) => Write("Warning", message);
        public static void LogError(object message) => Write("Error", message);
        public static void LogException(Exception e) => Write("Error", e);
    }

    public static class Application
    {
        /// <summary>
        /// Always true in this stub, while Unity gives false in the editor outside play mode.
        /// </summary>
        public static bool isPlaying => true;
    }
}
