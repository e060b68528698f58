// A stand-in for the Unity engine, which can't be had here: only the members the game's scripts call,
// what the start needs to build its scenes, and the engine's frame loop (Engine). No rendering, no physics.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // Takes effect at the end of the frame.
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject) gameObject.destroyed = true;
        }
    }

    public class GameObject : Object
    {
        public Transform transform = new Transform();
        internal List<Component> components = new List<Component>();
        internal bool destroyed;

        // A new object goes into the loaded scene.
        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
        }

        public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name);

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody>();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public static void print(object message) => Console.WriteLine(message);
    }

    public class Collider : Component { }

    public class Rigidbody : Component
    {
        public RigidbodyConstraints constraints;
    }

    public enum RigidbodyConstraints { None, FreezeRotation }

    public class Transform
    {
        public Vector3 position;
        N.Quaternion rotation = N.Quaternion.Identity;
        const float Degree = MathF.PI / 180;

        // Moves along the object's own axes.
        public void Translate(float x, float y, float z)
        {
            var step = N.Vector3.Transform(new N.Vector3(x, y, z), rotation);
            position = new Vector3(position.x + step.X, position.y + step.Y, position.z + step.Z);
        }

        // Turns by Euler angles in degrees about the object's own axes: z, then x, then y.
        public void Rotate(float x, float y, float z) =>
            rotation *= N.Quaternion.CreateFromYawPitchRoll(y * Degree, x * Degree, z * Degree);

        public void Rotate(Vector3 axis, float angle) =>
            rotation *= N.Quaternion.CreateFromAxisAngle(new N.Vector3(axis.x, axis.y, axis.z), angle * Degree);
    }

    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 back => new Vector3(0, 0, -1);
    }

    public record struct Rect(float x, float y, float width, float height);

    public static class Mathf
    {
        public const float PI = MathF.PI;
        public static float Sin(float f) => MathF.Sin(f);
    }

    public static class Time
    {
        public static float deltaTime => 1 / 60f;
    }

    public static class Screen
    {
        public static int width => 1280;
        public static int height => 720;
    }

    public static class Input
    {
        public static bool GetButton(string buttonName) => GetAxis(buttonName) != 0;
        public static float GetAxis(string axisName) => axisName == "Horizontal" ? Engine.horizontal : 0;
    }

    public class Texture : Object { }

    public class GUISkin : Object { }

    // What OnGUI draws becomes the frame's screen, as text lines.
    public static class GUI
    {
        public static GUISkin skin;

        public static void Box(Rect position, string text) => Draw(text);
        public static void Label(Rect position, string text) => Draw(text);
        public static void DrawTexture(Rect position, Texture image) => Draw(image.name);

        // True in the frame in which the player clicks the button with this label.
        public static bool Button(Rect position, string text)
        {
            Draw("[" + text + "]");
            return text == Engine.click;
        }

        static void Draw(string text)
        {
            if (text != "") Engine.screen.Add(text);
        }
    }

    // Kept in memory for the run; a missing key reads 0.
    public static class PlayerPrefs
    {
        static Dictionary<string, object> saved = new Dictionary<string, object>();

        public static void SetInt(string key, int value) => saved[key] = value;
        public static void SetFloat(string key, float value) => saved[key] = value;
        public static int GetInt(string key) => saved.GetValueOrDefault(key) is int value ? value : 0;
        public static float GetFloat(string key) => saved.GetValueOrDefault(key) is float value ? value : 0;
        public static void DeleteAll() => saved.Clear();
    }

    public static class Application
    {
        // The level replaces the scene at the end of this frame.
        public static void LoadLevel(int index) => Engine.pending = index;
    }

    // The engine's part: the build settings' scenes, the loaded scene and one frame at a time.
    public static class Engine
    {
        public static List<Action> scenes = new List<Action>();
        public static List<GameObject> objects = new List<GameObject>();
        public static List<string> screen = new List<string>();
        public static int level = -1, pending = -1;
        public static string click;
        public static float horizontal;
        static HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();

        public static void Load(int index)
        {
            objects.Clear();
            touching.Clear();
            level = index;
            scenes[index]();
        }

        public static void Step()
        {
            foreach (var script in Scripts().Where(s => !s.started))
            {
                script.started = true;
                Send(script, "Start");
            }
            foreach (var script in Scripts()) Send(script, "Update");
            foreach (var body in objects.Where(o => o.GetComponent<Rigidbody>() != null).ToList())
                foreach (var other in objects.Where(o => o != body && o.GetComponent<Collider>() != null).ToList())
                {
                    Vector3 a = body.transform.position, b = other.transform.position;
                    if (Math.Abs(a.x - b.x) >= 1 || Math.Abs(a.y - b.y) >= 1 || Math.Abs(a.z - b.z) >= 1)
                        touching.Remove((body, other));
                    else if (touching.Add((body, other)))
                        foreach (var script in other.components.OfType<MonoBehaviour>().ToList())
                            Send(script, "OnTriggerEnter", body.GetComponent<Collider>());
                }
            screen.Clear();
            foreach (var script in Scripts()) Send(script, "OnGUI");
            objects.RemoveAll(o => o.destroyed);
            if (pending >= 0) Load(pending);
            pending = -1;
        }

        static List<MonoBehaviour> Scripts() => objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        // Unity finds the scripts' messages by name, private ones too.
        static void Send(MonoBehaviour script, string message, params object[] args) =>
            script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
    }
}
