// A plain stand-in for the Unity engine's UI and scene management, not Unity's own code, with only
// the members that the game's scripts and its host program call.
using System;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Slider : Component
    {
        float current;

        /// <summary>Kept within the slider's range, 0 to 1.</summary>
        public float value { get => current; set => current = Math.Clamp(value, 0f, 1f); }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }

        public static bool operator ==(Scene a, Scene b) => a.name == b.name;
        public static bool operator !=(Scene a, Scene b) => a.name != b.name;
        public override bool Equals(object other) => other is Scene scene && scene == this;
        public override int GetHashCode() => name?.GetHashCode() ?? 0;
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() => new Scene { name = Host.active };

        /// <summary>The active scene when the name matches, else an invalid Scene.</summary>
        public static Scene GetSceneByName(string name) => name == Host.active ? GetActiveScene() : default;

        /// <summary>Takes effect at the end of the frame; a name the host has no scene for changes nothing.</summary>
        public static void LoadScene(string sceneName)
        {
            if (Host.scenes.ContainsKey(sceneName))
                Host.pending = sceneName;
            else
                Console.WriteLine("error: scene '" + sceneName + "' couldn't be loaded");
        }
    }
}
