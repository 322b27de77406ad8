// Plain stand-in for the Unity engine and TextMeshPro: the members the scripts call, no physics step.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public record struct Vector2(float x, float y) { public static Vector2 down => new(0, -1); }
    public record struct Vector3(float x, float y, float z);
    public record struct Bounds(Vector2 center, Vector2 size);
    public struct Quaternion { public static Quaternion identity; }
    public struct LayerMask { public int value; }
    public enum RigidbodyType2D { Dynamic, Static }

    public class Component
    {
        public GameObject gameObject;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        /// <summary>
        /// Removes the object from the live list at once, unlike Unity, which destroys it at the
        /// end of the frame.
        /// </summary>
        public static void Destroy(GameObject obj) => SceneManager.live.Remove(obj);

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.tag, original.components.Select(c => (Component)c.MemberwiseClone()).ToArray())
                { layer = original.layer, position = new(position.x, position.y) };
            SceneManager.live.Add(copy);
            // Start runs here immediately, unlike Unity, which calls it just before the copy's
            // first Update.
            copy.SendMessage("Start");
            return copy;
        }
    }

    public class MonoBehaviour : Component { }

    public class GameObject
    {
        public string tag; public int layer; public Vector2 position;
        public Component[] components;

        public GameObject(string tag, params Component[] parts)
        {
            this.tag = tag;
            components = parts;
            foreach (var part in parts)
                part.gameObject = this;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public bool CompareTag(string tag) => this.tag == tag;

        public void SendMessage(string methodName, object value = null)
        {
            foreach (var behaviour in components.OfType<MonoBehaviour>())
                behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    ?.Invoke(behaviour, value == null ? null : [value]);
        }
    }

    public class Collider2D : Component
    {
        public Vector2 size = new(1, 1);
        public Bounds bounds => new(gameObject.position, size);
    }

    public class BoxCollider2D : Collider2D { }
    public class Rigidbody2D : Component { public Vector2 velocity; public RigidbodyType2D bodyType; }
    public class SpriteRenderer : Component { public bool flipX; }
    public class AudioSource : Component { public int plays; public void Play() => plays++; }

    public class Animator : Component
    {
        public Dictionary<string, bool> parameters = new();
        public void SetBool(string name, bool value) => parameters[name] = value;
        public void SetTrigger(string name) => parameters[name] = true;
    }

    public static class Application { public static bool hasQuit; public static void Quit() => hasQuit = true; }

    public static class Input
    {
        public static string pressed;
        public static bool GetKeyDown(string name) => name == pressed;
        public static float GetAxis(string axisName) => pressed == "left" ? -1 : pressed == "right" ? 1 : 0;
    }

    public static class Physics2D
    {
        /// <summary>
        /// Returns a bool and ignores angle, unlike Unity, which returns a RaycastHit2D and rotates
        /// the box by angle.
        /// </summary>
        public static bool BoxCast(Vector2 origin, Vector2 size, float angle, Vector2 direction, float distance, LayerMask layerMask)
        {
            float dx = direction.x * distance, dy = direction.y * distance;
            return SceneManager.live.Any(o => (layerMask.value >> o.layer & 1) == 1 && o.GetComponent<Collider2D>() is { bounds: var b }
                && Math.Abs(origin.x + dx / 2 - b.center.x) * 2 < size.x + Math.Abs(dx) + b.size.x
                && Math.Abs(origin.y + dy / 2 - b.center.y) * 2 < size.y + Math.Abs(dy) + b.size.y);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public record struct Scene(int buildIndex, string name);

    public static class SceneManager
    {
        static string[] buildOrder = ["StartMenu", "Level1", "EndMenu"];
        static int active;
        public static List<GameObject> live = [];

        public static Scene GetActiveScene() => new(active, buildOrder[active]);
        /// <summary>
        /// Clears the live list at once and builds nothing, unlike Unity, which loads the scene's
        /// objects on a later frame.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex) { active = sceneBuildIndex; live.Clear(); }
        public static void LoadScene(string sceneName) => LoadScene(Array.IndexOf(buildOrder, sceneName));
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Component { public string text; }
}
