// A stand-in for the Unity engine, which is not rebuilt here and which no registry serves. It holds
// only the members that the scripts in src/ and the host in example/ call, each doing its plain
// work. It renders nothing, runs no physics, loads no scene and opens no browser: the host sets
// what a device would report (touches, the click, keys, screen size, frame time) and calls the
// scripts' message methods (Start, Update, OnGUI...) itself.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        // An object reference tests false when it is null.
        public static implicit operator bool(Object o) => !ReferenceEquals(o, null);
    }

    public class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public readonly Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            this.transform = (Transform) this.AddComponent(typeof(Transform));
        }

        public bool activeSelf { get; private set; } = true;
        public GameObject gameObject => this;
        public Renderer renderer => this.GetComponent<Renderer>();

        // A change of state calls OnEnable or OnDisable on the components.
        public void SetActive(bool value)
        {
            if (value == this.activeSelf) return;
            this.activeSelf = value;
            this.SendMessage(value ? "OnEnable" : "OnDisable");
        }

        // Adds first the components that the type's [RequireComponent] names and the object lacks.
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (this.GetComponent(required.type) is null) this.AddComponent(required.type);
            var component = (Component) Activator.CreateInstance(type);
            component.gameObject = this;
            this.components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component => (T) this.AddComponent(typeof(T));
        public Component GetComponent(Type type) => this.components.FirstOrDefault(type.IsInstanceOfType);
        public T GetComponent<T>() where T : Component => (T) this.GetComponent(typeof(T));
        public Component[] GetComponents(Type type) => this.components.Where(type.IsInstanceOfType).ToArray();

        // Calls the public method of that name on each component that has one, with the value
        // when the method takes a parameter.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var component in this.components.ToArray())
            {
                var method = component.GetType().GetMethod(methodName);
                method?.Invoke(component, BindingFlags.DoNotWrapExceptions, null,
                    method.GetParameters().Length == 0 ? null : new[] { value }, null);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public override string name { get => this.gameObject.name; set => this.gameObject.name = value; }
        public string tag { get => this.gameObject.tag; set => this.gameObject.tag = value; }
        public Transform transform => this.gameObject.transform;
        public Renderer renderer => this.gameObject.renderer;
        public Rigidbody rigidbody => this.gameObject.GetComponent<Rigidbody>();
        public GUITexture guiTexture => this.gameObject.GetComponent<GUITexture>();
        public bool CompareTag(string tag) => this.tag == tag;
        public Component GetComponent(Type type) => this.gameObject.GetComponent(type);
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour { }

    // Enumerating a transform gives its children.
    public class Transform : Component, IEnumerable
    {
        private readonly List<Transform> children = new List<Transform>();
        private Transform parentTransform;
        public Vector3 position;
        public Vector3 localEulerAngles;

        public Transform parent
        {
            get => this.parentTransform;
            set
            {
                this.parentTransform?.children.Remove(this);
                this.parentTransform = value;
                value?.children.Add(this);
            }
        }

        public IEnumerator GetEnumerator() => this.children.GetEnumerator();

        // Rotates a direction by the angles, about Z, then X, then Y, as the engine does.
        public Vector3 TransformDirection(Vector3 d)
        {
            var a = this.localEulerAngles * (MathF.PI / 180f);
            float s = MathF.Sin(a.z), c = MathF.Cos(a.z), t = d.x;
            d.x = c * t - s * d.y; d.y = s * t + c * d.y;
            s = MathF.Sin(a.x); c = MathF.Cos(a.x); t = d.y;
            d.y = c * t - s * d.z; d.z = s * t + c * d.z;
            s = MathF.Sin(a.y); c = MathF.Cos(a.y); t = d.z;
            d.z = c * t - s * d.x; d.x = s * t + c * d.x;
            return d;
        }
    }

    public class Collider : Component { }

    public class Collision
    {
        public Vector3 relativeVelocity;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public class Renderer : Component
    {
        private Material instance;
        public Material material => this.instance ??= new Material();
    }

    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class Texture : Object { }

    public class Texture2D : Texture { }

    public class GUITexture : Behaviour
    {
        public Texture texture;
        public Rect pixelInset;

        public bool HitTest(Vector3 screenPosition) => this.pixelInset.Contains(screenPosition);
    }

    public class GUIStyle { }

    public class GUISkin : Object { }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0f);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 forward => new Vector3(0f, 0f, 1f);
        public float magnitude => MathF.Sqrt(Dot(this, this));
        public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
        public static Vector3 operator *(Vector3 v, float d) => new Vector3(v.x * d, v.y * d, v.z * d);
        public override string ToString() => FormattableString.Invariant($"({this.x:F1}, {this.y:F1}, {this.z:F1})");
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b) { this.r = r; this.g = g; this.b = b; this.a = 1f; }

        public static Color red => new Color(1f, 0f, 0f);
        public static Color green => new Color(0f, 1f, 0f);
        public static Color blue => new Color(0f, 0f, 1f);
        public static Color white => new Color(1f, 1f, 1f);
        public override string ToString() => FormattableString.Invariant($"RGBA({this.r:F3}, {this.g:F3}, {this.b:F3}, {this.a:F3})");
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

        public bool Contains(Vector3 p) => p.x >= this.x && p.x < this.x + this.width && p.y >= this.y && p.y < this.y + this.height;
        public override string ToString() => FormattableString.Invariant($"(x:{this.x:F2}, y:{this.y:F2}, width:{this.width:F2}, height:{this.height:F2})");
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
        public int fingerId;
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public readonly Type type;

        public RequireComponent(Type type) { this.type = type; }
    }

    public class ExecuteInEditMode : Attribute { }

    // The host fills touches and keysDown for a frame and clears them after it.
    public static class Input
    {
        public static readonly List<Touch> touches = new List<Touch>();
        public static readonly HashSet<string> keysDown = new HashSet<string>();
        public static int touchCount => touches.Count;
        public static Touch GetTouch(int index) => touches[index];
        public static bool GetKeyDown(string name) => keysDown.Contains(name);
    }

    public static class GUI
    {
        // This frame's click, in GUI coordinates from the top left, or null; the host sets it.
        public static Vector2? click;
        // Every button drawn, until the host clears the list.
        public static readonly List<(Rect rect, string text)> drawn = new List<(Rect, string)>();

        // True when the click lies in the button; the first button drawn under it takes it.
        public static bool Button(Rect position, string text)
        {
            drawn.Add((position, text));
            if (click is null || !position.Contains(click.Value)) return false;
            click = null;
            return true;
        }
    }

    public static class Screen
    {
        public static int width = 1280;
        public static int height = 720;
    }

    public static class Time
    {
        public static float deltaTime = 1f / 64f;
    }

    // Records what was asked, a line each, until the host clears it.
    public static class Application
    {
        public static readonly List<string> requested = new List<string>();

        public static void LoadLevel(string name) => requested.Add("LoadLevel " + name);
        public static void LoadLevel(int index) => requested.Add("LoadLevel " + index.ToString(CultureInfo.InvariantCulture));
        public static void OpenURL(string url) => requested.Add("OpenURL " + url);
    }
}
