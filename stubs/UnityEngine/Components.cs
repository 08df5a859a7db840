// Plain stand-in for the Unity engine: the built-in components and assets that the scripts use,
// doing their plain part (no renderer, no physics solver, no audio device).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Keeps the parameters and the last state played; there is no animation controller behind it.
    /// </summary>
    public class Animator : Behaviour
    {
        internal string state;
        internal readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) { bools[name] = value; }

        /// <summary>
        /// A trigger stays set: no transition consumes it.
        /// </summary>
        public void SetTrigger(string name) { bools[name] = true; }

        /// <summary>
        /// Blend parameters only shape the animation, which is not drawn here.
        /// </summary>
        public void SetFloat(string name, float value) { }

        public void Play(string stateName) { state = stateName; }
    }

    /// <summary>
    /// Playing writes a line "play NAME", pausing "pause NAME", with the clip's name.
    /// </summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public float pitch = 1f;

        public void Play() { Console.WriteLine("play " + clip?.name); }

        public void Pause() { Console.WriteLine("pause " + clip?.name); }
    }

    public class AudioClip : Object { }

    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text; }

        public string text { get; }
    }

    public class SpriteRenderer : Component
    {
        public int sortingOrder;
        public string sortingLayerName = "Default";
    }

    public class Collider : Component { }

    public class CharacterController : Collider
    {
        public void Move(Vector3 motion) { transform.position += motion; }
    }

    /// <summary>
    /// Moves its transform by its velocity each frame.
    /// </summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class TextAreaAttribute : Attribute
    {
        public TextAreaAttribute(int minLines, int maxLines) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max) { }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class Application
    {
        public static void OpenURL(string url) { Console.WriteLine("open " + url); }
    }

    public static class Time
    {
        public static float timeScale = 1f;

        /// <summary>
        /// Every frame lasts a fixed 0.02 s of real time.
        /// </summary>
        public static float deltaTime { get { return 0.02f * timeScale; } }

        public static float time { get; internal set; }
    }

    public enum KeyCode { T, Mouse0 }

    /// <summary>
    /// Keys and axes as the host set them for this frame.
    /// </summary>
    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) { return PlayMode.keys.Contains(key); }

        public static bool GetKey(KeyCode key) { return PlayMode.keys.Contains(key); }

        public static float GetAxis(string axisName)
        {
            return PlayMode.axes.TryGetValue(axisName, out float value) ? value : 0f;
        }

        public static float GetAxisRaw(string axisName) { return GetAxis(axisName); }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = "";
    }

    public class Image : Behaviour { }
}

namespace UnityEngine.AI
{
    /// <summary>
    /// Keeps its destination; no path is found.
    /// </summary>
    public class NavMeshAgent : Behaviour
    {
        public Vector3 destination;
    }
}

namespace UnityEngine.Audio
{
    /// <summary>
    /// Only imported by the scripts; a namespace must hold a type to be imported.
    /// </summary>
    public class AudioMixer : Object { }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }

    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }

        public string name { get; internal set; }
    }

    /// <summary>
    /// One scene is loaded at a time; a load swaps it at the end of the frame.
    /// </summary>
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) { PlayMode.pendingScene = sceneBuildIndex; }

        public static void LoadScene(string sceneName)
        {
            LoadScene(PlayMode.scenes.FindIndex(s => s.Item1 == sceneName));
        }

        public static Scene GetActiveScene() { return PlayMode.scene; }

        public static Scene GetSceneAt(int index) { return PlayMode.scene; }
    }
}
