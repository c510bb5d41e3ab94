// A plain stand-in of the Unity engine's objects and components, which cannot be had here:
// only the members that the room scripts, their managers, the example and the tests call.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal virtual bool Dead => false;

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b) => ReferenceEquals(Live(a), Live(b));

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object other) => base.Equals(other);

        public override int GetHashCode() => base.GetHashCode();

        static Object Live(Object o) => o is null || o.Dead ? null : o;

        /// <summary>
        /// Destroys at once in this stub, while Unity's Destroy waits until the end of the current
        /// frame.
        /// </summary>
        public static void Destroy(GameObject obj)
        {
            Engine.Destroy(obj);
        }

        public static void DontDestroyOnLoad(GameObject target)
        {
            target.persistent = true;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, destroyed, persistent;

        public GameObject()
        {
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform { get; }

        /// <summary>
        /// Reads only this object's own flag, since the stub has no parents. In Unity an inactive
        /// parent also makes this false.
        /// </summary>
        public bool activeInHierarchy => active && !destroyed;

        internal override bool Dead => destroyed;

        public void SetActive(bool value)
        {
            active = value;
            if (!value)
            {
                Engine.StopCoroutines(this);
            }
        }

        /// <summary>
        /// Calls Awake even on an inactive object, while Unity waits until the object is first
        /// activated.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour behaviour)
            {
                Engine.behaviours.Add(behaviour);
                behaviour.Call("Awake");
            }
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return default;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        internal override bool Dead => gameObject.destroyed;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;

        public bool isActiveAndEnabled => enabled && gameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        // Runs the script's IEnumerator method of that name at once up to its first yield.
        public void StartCoroutine(string methodName)
        {
            Engine.Begin(this, (System.Collections.IEnumerator)Call(methodName));
        }

        internal object Call(string method)
        {
            MethodInfo found = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, System.Type.EmptyTypes);
            return found?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;

        public void Translate(float x, float y, float z)
        {
            position = new Vector3(position.x + x, position.y + y, position.z + z);
        }
    }

    public record struct Vector3(float x, float y, float z);

    // Holds the angles it was made from; nothing here turns a rotation into a picture.
    public record struct Quaternion(Vector3 eulerAngles)
    {
        public static Quaternion Euler(float x, float y, float z) => new Quaternion(new Vector3(x, y, z));
    }

    public record struct Color(float r, float g, float b, float a);

    public class SpriteRenderer : Component
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public class BoxCollider2D : Behaviour
    {
    }

    public class CircleCollider2D : Behaviour
    {
    }

    public class Animator : Behaviour
    {
        readonly HashSet<string> triggers = new HashSet<string>();

        public void SetTrigger(string name)
        {
            triggers.Add(name);
        }

        public bool GetBool(string name) => triggers.Contains(name);
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip)
        {
            // Only records the clip in Engine.Played, and no sound is made, unlike Unity.
            Engine.played.Add(clip);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Time
    {
        /// <summary>
        /// Always 0.02 here, while in Unity it is the measured length of the last frame.
        /// </summary>
        public static float deltaTime => Engine.Step;
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;

        // Unity writes the preferences to disk here; this stand-in keeps them in memory.
        public static void Save()
        {
        }
    }
}
