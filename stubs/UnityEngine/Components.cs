// A plain stand-in for the Unity engine, not Unity's own code: the components and assets that the
// game's scripts use, with only the members that they and the host program call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        public AudioClip clip;

        /// <summary>The stand-in for the sound device: one line naming the clip.</summary>
        public void Play() => Console.WriteLine("sound: " + clip?.name);
    }

    public class Animator : Component
    {
        public readonly Dictionary<string, bool> flags = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => flags[name] = value;
    }

    /// <summary>A box of settable size around its object's position.</summary>
    public abstract class TriggerBox : Component
    {
        public Vector3 size = new Vector3(1f, 1f, 1f);

        internal bool Overlaps(TriggerBox other)
        {
            Vector3 d = transform.position - other.transform.position;
            return Math.Abs(d.x) * 2 < size.x + other.size.x && Math.Abs(d.y) * 2 < size.y + other.size.y
                && (this is Collider2D || Math.Abs(d.z) * 2 < size.z + other.size.z);
        }
    }

    public class Collider2D : TriggerBox { }

    public class Collider : TriggerBox { }

    /// <summary>Maps world and screen points one to one.</summary>
    public class Camera : Component
    {
        public static Camera main => FindObjectOfType<Camera>();

        public Vector3 WorldToScreenPoint(Vector3 position) => position;
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }

    public class Sprite : Object { }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class TextAsset : Object
    {
        public TextAsset(string text) => this.text = text;

        public string text { get; }
    }
}
