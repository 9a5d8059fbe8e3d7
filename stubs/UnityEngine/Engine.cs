// Stand-in for Unity's engine (not Unity itself): the scene, its waking and its frames, which the
// start (play/) and the tests drive in the engine's place.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>The objects of the loaded scene, in the order they were made.</summary>
        public static readonly List<GameObject> objects = new List<GameObject>();
        /// <summary>The scenes the start can build, by name.</summary>
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static string sceneName;
        internal static readonly List<KeyValuePair<MonoBehaviour, IEnumerator>> coroutines = new List<KeyValuePair<MonoBehaviour, IEnumerator>>();
        internal static AsyncOperation pending;
        static bool loading;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Builds the named scene with all its fields set, then wakes each active object in the order made.</summary>
        public static void Load(string name)
        {
            objects.Clear();
            coroutines.Clear();
            pending = null;
            loading = true;
            try { scenes[name](); }
            finally { loading = false; }
            sceneName = name;
            foreach (GameObject go in objects.ToArray())
                if (go.activeSelf)
                    Wake(go);
        }

        /// <summary>Takes an object out of the scene: a prefab, which only Instantiate brings in.</summary>
        public static GameObject Asset(GameObject go)
        {
            objects.Remove(go);
            return go;
        }

        public static GameObject Find(string name)
        {
            return objects.FirstOrDefault(go => go.name == name && go.activeSelf) ?? objects.FirstOrDefault(go => go.name == name);
        }

        public static IEnumerable<T> All<T>() where T : class
        {
            return objects.Where(go => go.activeSelf).SelectMany(go => go.components).OfType<T>();
        }

        internal static void Wake(GameObject go)
        {
            if (loading || !objects.Contains(go))
                return;
            foreach (Component c in go.components.ToArray())
                if (c is MonoBehaviour b && !b.awoken)
                {
                    b.awoken = true;
                    Call(b, "Awake", null);
                }
        }

        /// <summary>
        /// One frame: a scene load asked for before it, then Start on new scripts, Update, LateUpdate,
        /// one step of each coroutine, and each Rigidbody2D moved by its velocity.
        /// </summary>
        public static void Frame(float seconds)
        {
            if (pending != null)
            {
                AsyncOperation op = pending;
                Load(op.sceneName);
                op.isDone = true;
            }
            Time.deltaTime = seconds * Time.timeScale;
            MonoBehaviour[] scripts = All<MonoBehaviour>().Where(b => b.awoken).ToArray();
            foreach (MonoBehaviour b in scripts)
                if (b.enabled && !b.started)
                {
                    b.started = true;
                    Call(b, "Start", null);
                }
            foreach (string step in new[] { "Update", "LateUpdate" })
                foreach (MonoBehaviour b in scripts)
                    if (b.enabled && b.gameObject.activeSelf)
                        Call(b, step, null);
            foreach (var routine in coroutines.ToArray())
                if (routine.Key.gameObject.activeSelf && !routine.Value.MoveNext())
                    coroutines.Remove(routine);
            foreach (Rigidbody2D rb in All<Rigidbody2D>())
                rb.transform.position += (Vector3)rb.velocity * Time.deltaTime;
        }

        /// <summary>Calls a method, public or private, with the value when it takes one; false when there is none.</summary>
        internal static bool Call(object target, string name, object value)
        {
            Type type = target.GetType();
            if (!methods.TryGetValue((type, name), out MethodInfo m))
            {
                for (Type t = type; t != null && m == null; t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
                methods[(type, name)] = m;
            }
            if (m == null)
                return false;
            object[] args = new object[0];
            ParameterInfo[] ps = m.GetParameters();
            if (ps.Length == 1)
            {
                object arg = value ?? (ps[0].HasDefaultValue ? ps[0].DefaultValue : null);
                if (arg is string s && ps[0].ParameterType != typeof(string))
                    arg = Convert.ChangeType(s, ps[0].ParameterType, System.Globalization.CultureInfo.InvariantCulture);
                args = new[] { arg };
            }
            try { m.Invoke(target, args); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
            return true;
        }
    }
}
