// A plain stand-in for the Unity engine, not Unity's own code: objects, components and behaviours,
// with only the members that the game's scripts and its host program call.
using System.Collections;
using System.Linq;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>False once the object is destroyed or its scene is unloaded.</summary>
        internal virtual bool alive => true;

        /// <summary>As in Unity, an object that is no longer alive equals null.</summary>
        public static bool operator ==(Object a, Object b) => a is null || b is null ? (a ?? b)?.alive != true : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);

        /// <summary>The object leaves the scene at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject)
                gameObject.destroyed = true;
        }

        /// <summary>Clones a prefab with its components and their field values into the scene.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var clone = new GameObject(original.name + "(Clone)") { tag = original.tag };
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            var copies = original.components.Where(c => !(c is Transform)).Select(c => (Component)c.MemberwiseClone()).ToList();
            foreach (var copy in copies)
            {
                copy.gameObject = clone;
                clone.components.Add(copy);
            }
            foreach (var copy in copies)
                Host.Send(copy, "Awake");
            return clone;
        }

        public static T FindObjectOfType<T>() where T : Object => Host.Components<T>().FirstOrDefault();
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed;
        readonly bool prefab;
        internal override bool alive => !destroyed;

        /// <summary>A new object in the active scene, or a prefab kept out of it that never updates nor collides.</summary>
        public GameObject(string name, bool prefab = false)
        {
            this.name = name;
            this.prefab = prefab;
            transform = AddComponent<Transform>();
            if (!prefab)
                Host.scene.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            if (!prefab)
                Host.Send(component, "Awake");
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public static GameObject Find(string name) => Host.Objects.FirstOrDefault(g => g.name == name);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        internal override bool alive => gameObject.alive;
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = new Quaternion { w = 1 };
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        /// <summary>Runs the routine up to its first yield now, then one step a frame.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
                Host.routines.Add((this, routine, Time.frameCount));
        }

        public void StopAllCoroutines() => Host.routines.RemoveAll(r => r.owner == this);
    }
}
