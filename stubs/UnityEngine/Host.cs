// A plain stand-in for the Unity engine, not Unity's own code: the engine's loop, which the host
// program drives. Messages go by name to the method a script declares, as in Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>What builds each scene's objects, by the scene's name; the host fills it.</summary>
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<(MonoBehaviour owner, IEnumerator routine, int frame)> routines = new List<(MonoBehaviour, IEnumerator, int)>();
        internal static string active = "", pending;
        static HashSet<(TriggerBox, TriggerBox)> touching = new HashSet<(TriggerBox, TriggerBox)>();

        /// <summary>The live objects of the active scene.</summary>
        public static List<GameObject> Objects => scene.Where(g => !g.destroyed).ToList();

        /// <summary>The components of type T on the live objects of the active scene.</summary>
        public static List<T> Components<T>() => Objects.SelectMany(g => g.components).OfType<T>().ToList();

        /// <summary>One frame: due Starts, the host's input, Update, coroutines, triggers, removals, a scene load.</summary>
        public static void Frame(float seconds, Action input = null)
        {
            Time.frameCount++;
            Time.deltaTime = seconds * Time.timeScale;
            foreach (var behaviour in Components<MonoBehaviour>().Where(b => !b.started))
            {
                behaviour.started = true;
                Send(behaviour, "Start");
            }
            input?.Invoke();
            foreach (var behaviour in Components<MonoBehaviour>().Where(b => b.started && !b.gameObject.destroyed))
                Send(behaviour, "Update");
            foreach (var step in routines.Where(r => r.frame < Time.frameCount).ToList())
                if (routines.Contains(step) && !step.routine.MoveNext())
                    routines.Remove(step);
            CheckTriggers();
            scene.RemoveAll(g => g.destroyed);
            if (pending != null)
                Load(pending);
        }

        /// <summary>Destroys the active scene's objects and puts those the named scene builds in their place.</summary>
        public static void Load(string name)
        {
            pending = null;
            scene.ForEach(g => g.destroyed = true);
            scene.Clear();
            routines.Clear();
            touching.Clear();
            active = name;
            scenes[name]();
        }

        /// <summary>Each pair of colliders that overlap now and did not before gets OnTriggerEnter2D (3D: OnTriggerEnter) on both.</summary>
        public static void CheckTriggers()
        {
            var boxes = Components<TriggerBox>();
            var now = new HashSet<(TriggerBox, TriggerBox)>();
            var entered = new List<(TriggerBox a, TriggerBox b)>();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                    if (boxes[i].GetType() == boxes[j].GetType() && boxes[i].Overlaps(boxes[j]))
                    {
                        now.Add((boxes[i], boxes[j]));
                        if (!touching.Contains((boxes[i], boxes[j])))
                            entered.Add((boxes[i], boxes[j]));
                    }
            touching = now;
            foreach (var (a, b) in entered)
            {
                string message = a is Collider2D ? "OnTriggerEnter2D" : "OnTriggerEnter";
                Send(a.gameObject, message, b);
                Send(b.gameObject, message, a);
            }
        }

        /// <summary>Sends a message to every behaviour of the object.</summary>
        public static void Send(GameObject gameObject, string message, params object[] args)
        {
            foreach (var behaviour in gameObject.components.OfType<MonoBehaviour>().ToList())
                Send(behaviour, message, args);
        }

        internal static void Send(Component component, string message, params object[] args)
        {
            var method = component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(component, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : args, null);
        }
    }
}
