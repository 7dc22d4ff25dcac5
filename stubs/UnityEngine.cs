// Stand-in for the Unity engine: the members that the scripts and the start call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => new(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
    }

    public class Transform { public Vector3 position; }

    public class GameObject
    {
        public string tag;
        public bool activeSelf = true;
        public Transform transform = new();
        List<MonoBehaviour> components = new();
        public void SetActive(bool value) => activeSelf = value;
        public T AddComponent<T>() where T : MonoBehaviour, new()
        { var component = new T { gameObject = this }; components.Add(component); return component; }
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        /// <summary>
        /// A message that no component handles is skipped silently here, whereas Unity by default
        /// logs an error; Start and Update also run only when sent.
        /// </summary>
        public void SendMessage(string methodName, object value = null) => components.ForEach(c => c.Call(methodName, value));
    }

    public class MonoBehaviour
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public void Invoke(string methodName, float time) => Call(methodName, null); // no clock: runs at once
        internal void Call(string methodName, object value) =>
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(this, value == null ? null : new[] { value });
    }

    public class Collision { public GameObject gameObject; }

    public class AudioClip { public string name; }

    public class AudioSource { public void PlayOneShot(AudioClip clip, float volume) => Debug.Log(clip.name + " " + volume); }

    public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

    public static class PlayerPrefs
    {
        static Dictionary<string, int> values = new();
        public static void SetInt(string key, int value) => values[key] = value;
        public static int GetInt(string key) => values.GetValueOrDefault(key);
    }

    public static class Application
    {
        public static int loadedLevel => SceneManagement.SceneManager.GetActiveScene().buildIndex;
        public static void LoadLevel(int index) => SceneManagement.SceneManager.LoadScene(index);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public int buildIndex; }

    public static class SceneManager
    {
        static int active;
        /// <summary>
        /// Only records the index: objects built before stay alive, while Unity replaces the old
        /// scene's objects.
        /// </summary>
        public static void LoadScene(int buildIndex) => active = buildIndex;
        public static Scene GetActiveScene() => new Scene { buildIndex = active };
    }
}
