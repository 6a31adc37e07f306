// A plain stand-in for the Unity engine: time, saved settings, scenes, input, screen, sound
// volume and the console.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime;
        public static float time;
        public static float timeScale = 1;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    // Kept in memory for the run.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out var v) && v is int i ? i : defaultValue; }
        public static float GetFloat(string key, float defaultValue = 0) { return values.TryGetValue(key, out var v) && v is float f ? f : defaultValue; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetFloat(string key, float value) { values[key] = value; }
        public static void DeleteKey(string key) { values.Remove(key); }
        public static void DeleteAll() { values.Clear(); }
    }

    public static class Application
    {
        public static bool quitCalled;
        public static void Quit() { quitCalled = true; }
        public static void LoadLevel(int index) { SceneManagement.SceneManager.LoadScene(index); }
    }

    public enum KeyCode { Space, LeftArrow, RightArrow, Escape }

    // Answers from the keys that the host presses and releases.
    public static class Input
    {
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
        public static bool GetKey(KeyCode key) { return held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        public static void Press(KeyCode key)
        {
            held.Add(key);
            down.Add(key);
        }
        public static void Release(KeyCode key) { held.Remove(key); }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1920 by 1080 here, whatever the display. Unity reports the real size.
        /// </summary>
        public static int width = 1920;
        public static int height = 1080;
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogError(object message, Object context = null) { Console.Error.WriteLine("Error: " + message); }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public class RequireComponent : Attribute
    {
        /// <summary>
        /// The type is ignored. Unity adds the required component when the script is added.
        /// </summary>
        public RequireComponent(Type type) { }
    }

    public class AsyncOperation { }

    // Components that only hold their values.
    public class SpriteRenderer : Behaviour
    {
        public bool flipX;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        public readonly List<string> triggers = new List<string>();
        public void SetFloat(string name, float value) { floats[name] = value; }
        public float GetFloat(string name) { return floats.TryGetValue(name, out var v) ? v : 0; }
        public void SetTrigger(string name) { triggers.Add(name); }
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
    }

    public class Camera : Behaviour { }

    public class Canvas : Behaviour { }

    public class Sprite : Object { }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
        public string name;
    }

    // A load ends the frame: every object not kept by DontDestroyOnLoad goes.
    public static class SceneManager
    {
        internal static Scene active;
        internal static Scene? pending;
        public static void LoadScene(int sceneBuildIndex) { pending = new Scene { buildIndex = sceneBuildIndex }; }
        /// <summary>
        /// The name is only stored and the build index is set to -1, while Unity's loaded scene has
        /// its real index.
        /// </summary>
        public static void LoadScene(string sceneName) { pending = new Scene { buildIndex = -1, name = sceneName }; }
        public static Scene GetActiveScene() { return active; }
    }
}

namespace UnityEngine.SocialPlatforms.Impl
{
    // Imported by LevelSelectManager, which uses nothing of it.
    public class UserProfile { }
}
