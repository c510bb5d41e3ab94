// A plain stand-in of the Unity engine's own work, which Unity has no public call for: Awake when a
// component is added, Start before its first frame, Update every frame, coroutines on the game's clock,
// clicks, and a reset between tests. Frames are a fixed 1/50 s.
using System.Collections;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public static class Engine
    {
        public const float Step = 0.02f;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<AudioClip> played = new List<AudioClip>();
        static readonly List<Routine> routines = new List<Routine>();
        static double time;

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double due;
        }

        // Every clip played so far, in order.
        public static IReadOnlyList<AudioClip> Played => played;

        // Runs the frames of that many seconds of the game's clock, at least one.
        public static void Run(float seconds)
        {
            for (int frames = System.Math.Max(1, (int)System.Math.Round(seconds / Step)); frames > 0; frames--)
            {
                time += Step;
                StartPending();
                foreach (MonoBehaviour behaviour in behaviours.ToArray())
                {
                    if (behaviour.isActiveAndEnabled)
                    {
                        behaviour.Call("Update");
                    }
                }
                foreach (Routine routine in routines.ToArray())
                {
                    if (routines.Contains(routine) && time + 1e-4 >= routine.due)
                    {
                        Resume(routine);
                    }
                }
            }
        }

        // A click on the object: its active, enabled IPointerDownHandler scripts are called.
        public static void Click(GameObject target)
        {
            StartPending();
            foreach (Component component in target.components.ToArray())
            {
                if (component is IPointerDownHandler handler && ((Behaviour)component).isActiveAndEnabled)
                {
                    handler.OnPointerDown(new PointerEventData());
                }
            }
        }

        // Destroys every object, stops every coroutine, and sets the clock, the scene and PlayerPrefs back.
        public static void Reset()
        {
            foreach (GameObject obj in objects.ToArray())
            {
                Destroy(obj);
            }
            played.Clear();
            PlayerPrefs.ints.Clear();
            SceneManagement.SceneManager.active = default;
            time = 0;
        }

        internal static void Begin(MonoBehaviour owner, IEnumerator body)
        {
            Routine routine = new Routine { owner = owner, body = body };
            routines.Add(routine);
            Resume(routine);
        }

        static void Resume(Routine routine)
        {
            if (!routine.body.MoveNext())
            {
                routines.Remove(routine);
            }
            else
            {
                routine.due = time + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0);
            }
        }

        static void StartPending()
        {
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                if (!behaviour.started && behaviour.isActiveAndEnabled)
                {
                    behaviour.started = true;
                    behaviour.Call("Start");
                }
            }
        }

        internal static void StopCoroutines(GameObject obj)
        {
            routines.RemoveAll(routine => ReferenceEquals(routine.owner.gameObject, obj));
        }

        internal static void Destroy(GameObject obj)
        {
            obj.destroyed = true;
            StopCoroutines(obj);
            behaviours.RemoveAll(behaviour => ReferenceEquals(behaviour.gameObject, obj));
            objects.Remove(obj);
        }
    }
}
