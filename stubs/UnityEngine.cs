// A stand-in for the Unity engine: only the members that src/ calls and the few that the example uses to
// play the engine's part. No physics step, renderer or animation; sprites and controllers are just named.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object { public string name; }
    public class Sprite : Object { }
    public class RuntimeAnimatorController : Object { }

    public class GameObject : Object
    {
        public static List<GameObject> all = new(); // the live objects of the scene
        List<Component> components = new();
        public string tag = "Untagged";
        public int layer;
        public Transform transform = new Transform();

        public GameObject(string name) { this.name = name; all.Add(this); }
        public static GameObject Find(string name) => all.Find(g => g.name == name);
        public bool CompareTag(string tag) => this.tag == tag;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        // Calls the method, private ones too, on each component that has it.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var component in components.ToArray())
            {
                var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public new string name => gameObject.name;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }
    public class Collider2D : Component { }
    public class SpriteRenderer : Component { public Sprite sprite; }
    public class Animator : Component { public RuntimeAnimatorController runtimeAnimatorController; }
    public enum ForceMode2D { Impulse }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float mass = 1;
        public void AddForce(Vector2 force, ForceMode2D mode) => velocity = new Vector2(velocity.x + force.x / mass, velocity.y + force.y / mass);
    }

    public class Transform
    {
        public Vector3 position;
        public Vector3 right => new Vector3(1, 0, 0); // nothing here rotates
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 zero => new Vector2(0, 0);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    public static class Time { public static float deltaTime; }

    public static class Input
    {
        public static HashSet<string> pressed = new(); // the buttons pressed this frame
        public static bool GetButtonDown(string buttonName) => pressed.Contains(buttonName);
    }

    public static class Screen
    {
        public static int width, height;
        public static bool fullScreen;
        public static void SetResolution(int width, int height, bool fullscreen) => (Screen.width, Screen.height, fullScreen) = (width, height, fullscreen);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string loaded; // the scene asked for last

        public static void LoadScene(string sceneName)
        {
            loaded = sceneName;
            GameObject.all.Clear(); // a single load ends the objects of the scene before it
        }
    }
}
