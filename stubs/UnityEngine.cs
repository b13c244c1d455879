// Stand-in for the Unity engine's core (UnityEngine), which does not run here: objects, components,
// the MonoBehaviour lifecycle, coroutines, PlayerPrefs, Time, Input and the few value types the
// game's scripts use. Frames are driven by Engine (Engine.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity, this stub's Object has no instance ID or native counterpart; a destroyed
    /// object here is only one whose destroyed flag is set.
    /// </summary>
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        public static bool operator ==(Object x, Object y)
        {
            bool xNull = x is null || x.destroyed, yNull = y is null || y.destroyed;
            return xNull || yNull ? xNull && yNull : ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public override bool Equals(object other)
        {
            return other is Object obj && this == obj;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static implicit operator bool(Object obj)
        {
            return obj != null;
        }

        public static void Destroy(Object obj)
        {
            Engine.doomed.Add(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            (target as GameObject ?? ((Component)target).gameObject).persistent = true;
        }

        public static Object FindObjectOfType(Type type)
        {
            return Engine.objects.Where(o => o.activeInHierarchy)
                .SelectMany(o => o.components).FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return (T)FindObjectOfType(typeof(T));
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool persistent;

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy
        {
            get { return !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public void SetActive(bool value)
        {
            if (activeSelf == value)
            {
                return;
            }
            activeSelf = value;
            Engine.Sync();
        }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (GetComponent(required.type) == null)
                {
                    AddComponent(required.type);
                }
            }
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            Engine.Sync();
            return component;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, wasEnabled, started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = this, routine = routine };
            Engine.coroutines.Add(coroutine);
            Engine.Step(coroutine);
            return coroutine;
        }

        internal object Call(string method)
        {
            MethodInfo info = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            return info?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal float wakeAt;
        internal int steppedFrame = -1;
        internal bool done;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public class Transform : Component
    {
        public Transform parent { get; set; }

        public Vector3 localEulerAngles { get; set; }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            Vector3 angles = localEulerAngles;
            // Rotation here adds each angle to the stored Euler angles and keeps the remainder
            // from C#'s %, so a negative turn can leave a negative angle; Unity composes the turn
            // as a quaternion and reads localEulerAngles back within 0 to 360.
            localEulerAngles = new Vector3((angles.x + xAngle) % 360f, (angles.y + yAngle) % 360f, (angles.z + zAngle) % 360f);
        }
    }

    public class RectTransform : Transform
    {
    }

    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        Material ownMaterial;

        public Material material
        {
            // Gives a new white Material made on first use, whereas Unity returns an instance
            // copied from the renderer's assigned material.
            get { return ownMaterial ?? (ownMaterial = new Material()); }
        }
    }

    public class SpriteRenderer : Renderer
    {
    }

    public class MeshRenderer : Renderer
    {
    }

    public class Light : Behaviour
    {
        public Color color = Color.white;
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha = 1f;
    }

    public struct Color
    {
        public float r, g, b, a;

        public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
        public static Color red { get { return new Color(1f, 0f, 0f, 1f); } }
        public static Color yellow { get { return new Color(1f, 0.92156863f, 0.015686275f, 1f); } }
        public static Color grey { get { return new Color(0.5f, 0.5f, 0.5f, 1f); } }

        public Color(float r, float g, float b, float a = 1f)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color Lerp(Color a, Color b, float t)
        {
            t = Mathf.Clamp01(t);
            return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
        }
    }

    public static class Mathf
    {
        public static float Clamp01(float value)
        {
            return value < 0f ? 0f : value > 1f ? 1f : value;
        }

        public static float Lerp(float a, float b, float t)
        {
            return a + (b - a) * Clamp01(t);
        }

        public static float PingPong(float t, float length)
        {
            float repeated = t - (float)Math.Floor(t / (length * 2f)) * length * 2f;
            return length - Math.Abs(repeated - length);
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in this process's dictionary and are gone when it ends, unlike Unity,
        /// which saves them on the device.
        /// </summary>
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            return values.TryGetValue(key, out object value) && value is int i ? i : defaultValue;
        }

        public static float GetFloat(string key, float defaultValue = 0f)
        {
            return values.TryGetValue(key, out object value) && value is float f ? f : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Set(key, value);
        }

        public static void SetFloat(string key, float value)
        {
            Set(key, value);
        }

        public static void DeleteAll()
        {
            values.Clear();
        }

        static void Set(string key, object value)
        {
            values[key] = value;
            // Each write is logged here, which Unity's PlayerPrefs does not do.
            Debug.Log("PlayerPrefs " + key + " = " + value);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public enum RuntimePlatform
    {
        Android
    }

    public static class Application
    {
        public static RuntimePlatform platform
        {
            // Always reports Android, whereas Unity reports the platform actually running.
            get { return RuntimePlatform.Android; }
        }

        public static void Quit()
        {
            // Only logs and raises the engine's quit flag; Unity closes the player.
            Debug.Log("Application.Quit");
            Engine.quitRequested = true;
        }

        public static void OpenURL(string url)
        {
            // Only logs the address; Unity opens it in the browser.
            Debug.Log("OpenURL " + url);
        }
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        public static bool GetKey(KeyCode key)
        {
            return Engine.held.Contains(key);
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return Engine.released.Contains(key);
        }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        /// <summary>
        /// A plain value with no effect on the device, unlike Unity's setting.
        /// </summary>
        public static int sleepTimeout { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public Type type;

        public RequireComponent(Type type)
        {
            this.type = type;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }
}
