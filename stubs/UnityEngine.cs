// Plain stand-in for the Unity engine: only what src/ and example/ call; example/Program.cs runs the frames.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
namespace UnityEngine
{
    public class Object
    {
        public string name;
        /// <summary>
        /// Only a GameObject leaves the live list, and at once; Unity also destroys a component
        /// passed here and defers the removal to the end of the frame.
        /// </summary>
        public static void Destroy(Object o) => GameObject.live.Remove(o as GameObject);
        /// <summary>
        /// The rotation argument is ignored here, while Unity applies it.
        /// </summary>
        public static GameObject Instantiate(GameObject g, Vector3 position, Quaternion rotation)
        {
            var c = new GameObject(g.name) { tag = g.tag };
            c.transform.position = position; c.transform.localScale = g.transform.localScale;
            foreach (var k in g.parts.Where(k => !(k is Transform))) { var n = (Component)k.MemberwiseClone(); n.gameObject = c; c.parts.Add(n); }
            return c;
        }
    }
    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }
    public class MonoBehaviour : Component
    {
        public static List<(IEnumerator, float)> routines = new();
        public void StartCoroutine(IEnumerator e) => Resume(e);
        /// <summary>
        /// Any yielded value other than WaitForSeconds throws here; Unity also accepts null and
        /// other yield instructions.
        /// </summary>
        public static void Resume(IEnumerator e) { if (e.MoveNext()) routines.Add((e, ((WaitForSeconds)e.Current).seconds)); }
    }
    public class Transform : Component { public Vector3 position, localScale = new Vector3(1, 1, 1); }
    public class Collider2D : Component { }
    public class AudioSource : Component { public bool played; public void Play() => played = true; }
    public class GameObject : Object
    {
        public static List<GameObject> live = new();
        public string tag;
        public bool activeSelf = true;
        public List<Component> parts = new();
        public Transform transform;
        public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); live.Add(this); }
        public void SetActive(bool value) => activeSelf = value;
        public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; parts.Add(c); return c; }
        public T GetComponent<T>() => parts.OfType<T>().FirstOrDefault();
        public static GameObject Find(string name) => live.Find(g => g.activeSelf && g.name == name);
    }
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }
    public struct Quaternion { public static Quaternion identity; }
    public static class Time { public static float deltaTime; }
    public static class Random { static System.Random r = new(); public static int Range(int min, int max) => r.Next(min, max); }
    public class WaitForSeconds { public float seconds; public WaitForSeconds(float seconds) => this.seconds = seconds; }
    public static class PlayerPrefs
    {
        public static Dictionary<string, float> saved = new();
        public static float GetFloat(string key) => saved.GetValueOrDefault(key);
        public static void SetFloat(string key, float value) => saved[key] = value;
    }
    public static class Application
    {
        public static bool quit;
        public static void Quit() => quit = true;
        public static void OpenURL(string url) => System.Console.WriteLine("open " + url);
    }
}
namespace UnityEngine.UI { public class Text : Component { public string text; } }
namespace UnityEngine.SceneManagement { public static class SceneManager { public static string loading; public static void LoadScene(string name) => loading = name; } }
