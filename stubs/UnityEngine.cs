// Stands in for the Unity engine's core (UnityEngine), which is the host and is not rebuilt: only
// the members that the game's scripts and the example call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal static readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

        // Only components whose object and its parents are all active are found, as in the engine.
        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (MonoBehaviour component in components)
            {
                if (component is T found && component.gameObject.activeInHierarchy)
                {
                    return found;
                }
            }
            return null;
        }
    }

    public class GameObject : Object
    {
        private readonly List<MonoBehaviour> ownComponents = new List<MonoBehaviour>();

        public string name;
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform(this);
        }

        internal bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : MonoBehaviour
        {
            T component = Activator.CreateInstance<T>();
            component.gameObject = this;
            ownComponents.Add(component);
            components.Add(component);
            return component;
        }

        // Calls the named method, private ones too, on each component that has it, as the engine
        // calls Start and Update.
        public void SendMessage(string methodName)
        {
            foreach (MonoBehaviour component in ownComponents)
            {
                MethodInfo method = component.GetType().GetMethod(methodName,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                method?.Invoke(component, null);
            }
        }
    }

    public class MonoBehaviour : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public class Transform
    {
        public Transform parent;
        public GameObject gameObject { get; }

        internal Transform(GameObject gameObject)
        {
            this.gameObject = gameObject;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    public class Material
    {
        private readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        internal Material()
        {
        }

        public Material(Material source)
        {
            ints = new Dictionary<string, int>(source.ints);
        }

        public void SetInt(string name, int value)
        {
            ints[name] = value;
        }

        public int GetInt(string name)
        {
            int value;
            ints.TryGetValue(name, out value);
            return value;
        }
    }

    // The pad is a device: the host marks which buttons went down in each frame.
    public static class Input
    {
        private static HashSet<string> buttonsDown = new HashSet<string>();

        public static void NextFrame(params string[] buttonNames)
        {
            buttonsDown = new HashSet<string>(buttonNames);
        }

        public static bool GetButtonDown(string buttonName)
        {
            return buttonsDown.Contains(buttonName);
        }
    }
}
