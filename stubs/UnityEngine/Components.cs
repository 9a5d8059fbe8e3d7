// Stand-in for Unity's engine (not Unity itself): the components the scripts use. They keep what
// they are told, so the start can show it; none draws, sounds or simulates more than that.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        /// <summary>The frame moves the object by this, times deltaTime.</summary>
        public Vector2 velocity;
    }

    public class Collider2D : Behaviour { }

    public class BoxCollider2D : Collider2D { }

    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class RuntimeAnimatorController : Object { }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying;
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying;
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Animator : Behaviour
    {
        public RuntimeAnimatorController runtimeAnimatorController;
        public string lastTrigger;
        public readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetTrigger(string name) { lastTrigger = name; }
        public void SetBool(string name, bool value) { bools[name] = value; }
    }

    public class Camera : Behaviour
    {
        public float aspect;
        /// <summary>The camera of the scene's object tagged MainCamera.</summary>
        public static Camera main
        {
            get { return GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>(); }
        }
    }

    public class Canvas : Behaviour { }

    public static class Resources
    {
        /// <summary>There are no assets: a blank animator controller named by the path.</summary>
        public static Object Load(string path)
        {
            return new RuntimeAnimatorController { name = path };
        }
    }

    public class AsyncOperation
    {
        public bool isDone;
        internal string sceneName;
    }

    /// <summary>Stored values in a plain text file in the working folder, a KEY=VALUE line each.</summary>
    public static class PlayerPrefs
    {
        const string file = "PlayerPrefs.txt";
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values
        {
            get
            {
                if (values == null)
                    values = File.Exists(file)
                        ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
                        : new Dictionary<string, int>();
                return values;
            }
        }

        public static int GetInt(string key)
        {
            return Values.TryGetValue(key, out int v) ? v : 0;
        }

        public static void SetInt(string key, int value) { Values[key] = value; }

        public static void DeleteAll() { values = new Dictionary<string, int>(); }

        public static void Save()
        {
            File.WriteAllLines(file, Values.Select(p => p.Key + "=" + p.Value));
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The start's build of that scene replaces this one before the next frame.</summary>
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            Engine.pending = new AsyncOperation { sceneName = sceneName };
            return Engine.pending;
        }
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixerSnapshot : Object
    {
        /// <summary>The snapshot the mixer last moved to.</summary>
        public static AudioMixerSnapshot current;
        public void TransitionTo(float timeToReach) { current = this; }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Button : Behaviour { }

    public class Image : Behaviour
    {
        public Sprite sprite;
        float fill = 1;
        public float fillAmount
        {
            get { return fill; }
            set { fill = Mathf.Clamp(value, 0, 1); }
        }
    }

    public class Slider : Behaviour
    {
        float current, min, max = 1;
        public float minValue { get { return min; } set { min = value; this.value = current; } }
        public float maxValue { get { return max; } set { max = value; this.value = current; } }
        public float value
        {
            get { return current; }
            set { current = Mathf.Clamp(value, min, max); }
        }
    }
}
