// Stand-in for Unity's engine (not Unity itself): objects, components and the copies Instantiate makes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Copies a GameObject (name, tag, active state, each component with its field values, arrays
        /// copied, references to its own parts pointed at the copy's) into the scene at position. An
        /// active copy wakes at once.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Unity also accepts a component and copies its GameObject, but this cast throws for
            // anything that is not a GameObject. The rotation is ignored here, whereas Unity
            // applies it.
            GameObject source = (GameObject)original;
            GameObject copy = new GameObject(source.name) { tag = source.tag };
            copy.activeSelf = source.activeSelf;
            var map = new Dictionary<object, object> { { source, copy } };
            copy.components.Clear();
            foreach (Component c in source.components)
            {
                Component clone = c.Copy(copy);
                map[c] = clone;
                copy.components.Add(clone);
            }
            foreach (Component clone in copy.components)
                clone.Remap(map);
            copy.transform.position = position;
            if (copy.activeSelf)
                Engine.Wake(copy);
            return copy;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf = true;
        internal readonly List<Component> components = new List<Component>();

        /// <summary>A new object joins the scene being built, as in the engine.</summary>
        public GameObject(string name)
        {
            this.name = name;
            components.Add(new Transform { gameObject = this });
            Engine.objects.Add(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public IEnumerable<Component> Components { get { return components; } }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            components.Add(c);
            if (activeSelf)
                Engine.Wake(this);
            return c;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in components)
                if (c is T t)
                    return t;
            return null;
        }

        /// <summary>Turning on an object that never woke runs its Awake then.</summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value)
                Engine.Wake(this);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // An undefined tag gives null in this stub, unlike Unity, which throws.
            foreach (GameObject go in Engine.objects)
                if (go.activeSelf && go.tag == tag)
                    return go;
            return null;
        }

        /// <summary>Calls the named method, public or private, on each script of this object; none is an error.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            bool received = false;
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour)
                    received |= Engine.Call(c, methodName, value);
            if (!received)
                throw new MissingMethodException("SendMessage " + methodName + " has no receiver!");
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }

        public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }

        internal virtual Component Copy(GameObject owner)
        {
            Component c = (Component)MemberwiseClone();
            c.gameObject = owner;
            return c;
        }

        internal void Remap(Dictionary<object, object> map)
        {
            for (Type t = GetType(); t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(this);
                    if (v is Array a)
                    {
                        Array copy = (Array)a.Clone();
                        for (int i = 0; i < copy.Length; i++)
                            if (copy.GetValue(i) is object e && map.TryGetValue(e, out object m))
                                copy.SetValue(m, i);
                        f.SetValue(this, copy);
                    }
                    else if (v != null && map.TryGetValue(v, out object mapped))
                        f.SetValue(this, mapped);
                }
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        internal override Component Copy(GameObject owner)
        {
            MonoBehaviour c = (MonoBehaviour)base.Copy(owner);
            c.awoken = c.started = false;
            return c;
        }

        /// <summary>Runs the routine to its first yield now, then one step each frame.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
                Engine.coroutines.Add(new KeyValuePair<MonoBehaviour, IEnumerator>(this, routine));
            return new Coroutine();
        }
    }

    public class Coroutine { }
}
