// Stand-in for Unity's engine (UnityEngine): only the members that the scripts, example/ and tests/ call.
// The host's part (SceneLoader.Fill, GameObject.SendMessage, Input.keysDown) is played by example/ and tests/.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static void Destroy(Object obj)
        {
            // Removes at once; Unity waits until frame end and also destroys GameObjects.
            if (obj is Component component) component.gameObject.components.Remove(component);
        }

        /// <summary>
        /// Only null is false here; in Unity a destroyed object is false too.
        /// </summary>
        public static implicit operator bool(Object obj) => !(obj is null);
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }

    public class Collider : Component { }

    public class ScriptableObject : Object { }

    public class SerializeFieldAttribute : System.Attribute { }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public bool activeSelf { get; private set; } = true;

        public GameObject(string name) { this.name = name; }

        public void SetActive(bool value) { activeSelf = value; }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        // Calls the named method, private ones too, on every component of this object.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components.ToArray())
            {
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public static class SceneLoader
    {
        // Sets a component's serialized field, as loading a scene does.
        public static void Fill(Object target, string field, object value)
        {
            target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
        }
    }

    public static class Input
    {
        // The keys that go down in this frame, set by the host.
        public static KeyCode[] keysDown = new KeyCode[0];

        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
    }

    public enum KeyCode { E, P, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6 }

    public struct Color
    {
        public float r, g, b;

        public static Color green => new Color { g = 1 };
        public static Color white => new Color { r = 1, g = 1, b = 1 };
    }
}
