// A stand-in for the Unity engine: what src/ calls, and (*) what Program.cs needs to do the engine's part.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public record struct Vector2(float x, float y);
    public record struct Vector3(float x, float y, float z);
    public enum KeyCode { Space }
    public static class Time { public static float time; }

    public static class Input
    {
        public static KeyCode? pressed; // *
        public static bool GetKeyDown(KeyCode key) => pressed == key;
    }

    public static class Random
    {
        public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
        /// <summary>
        /// The result never reaches max here, unlike Unity, where the float overload can return
        /// max.
        /// </summary>
        public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
    }

    public class Object
    {
        /// <summary>
        /// The object leaves the scene at once here, while Unity destroys it at the end of the
        /// frame.
        /// </summary>
        public static void Destroy(GameObject obj) => GameObject.scene.Remove(obj);

        public static GameObject Instantiate(GameObject original)
        {
            var copy = new GameObject(original.tag) { transform = original.transform with { } };
            copy.components.AddRange(original.components.Select(c => (Component)c.MemberwiseClone()));
            copy.components.ForEach(c => c.gameObject = copy);
            return copy;
        }
    }

    public class GameObject : Object
    {
        public static List<GameObject> scene = new(); // *
        public string tag; // *
        public Transform transform = new();
        internal List<Component> components = new();
        internal bool started;

        public GameObject(string tag = "Untagged") { this.tag = tag; scene.Add(this); } // *

        public T AddComponent<T>() where T : Component, new() // *
        {
            components.Add(new T { gameObject = this });
            return (T)components[^1];
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public bool CompareTag(string tag) => this.tag == tag;

        public void SendMessage(string methodName, params object[] args) => components.ToList().ForEach(c => // *
            c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, args));
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public record Transform { public Vector3 position, localScale = new(1, 1, 1); }

    public class Collider2D : Component { }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        /// <summary>
        /// Velocity changes at once by force times 0.02 and never moves the transform or feels
        /// gravity here; Unity applies the force in its next physics step and integrates position.
        /// </summary>
        public void AddForce(Vector2 force) => velocity = new(velocity.x + force.x * 0.02f, velocity.y + force.y * 0.02f);
    }

    public class AudioSource : Component
    {
        public bool isPlaying; // *
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class Material { public Vector2 mainTextureOffset; }
    public class Renderer : Component { public Material material = new(); }

    public class MonoBehaviour : Component
    {
        public static void print(object message) => Console.WriteLine(message);

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            float due = Time.time + time;
            Engine.timers.Add(() => { for (; due <= Time.time; due += repeatRate) gameObject.SendMessage(methodName); });
        }
    }

    public static class Engine // *
    {
        internal static List<Action> timers = new();
        internal static Action pendingLoad;

        public static void Frame(float deltaTime)
        {
            Time.time += deltaTime;
            foreach (var obj in GameObject.scene.Where(o => !o.started).ToList())
            {
                obj.started = true;
                obj.SendMessage("Start");
            }
            GameObject.scene.ToList().ForEach(obj => obj.SendMessage("Update"));
            timers.ForEach(timer => timer());
            Input.pressed = null;
            if (pendingLoad == null)
                return;
            GameObject.scene.Clear();
            timers.Clear();
            pendingLoad();
            pendingLoad = null;
        }
    }

    namespace UI
    {
        /// <summary>
        /// Each assignment is also written to the console here, which Unity does not do.
        /// </summary>
        public class Text : Component { public string text { get; set => Console.WriteLine(field = value); } }
    }

    namespace SceneManagement
    {
        public static class SceneManager
        {
            public static Dictionary<string, Action> builders = new(); // *
            public static void LoadScene(string sceneName) => Engine.pendingLoad = builders[sceneName];
        }
    }
}
