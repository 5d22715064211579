// A plain stand-in for the Unity engine, which is not rebuilt here: only the members that the
// game's scripts call, and what the host needs to make a scene and send it Awake and Start.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        private readonly List<Component> components = new List<Component>();
        public GameObject() { AddComponent<Transform>(); }
        public Transform transform { get { return GetComponent<Transform>(); } }

        // A new Transform, such as a RectTransform on a UI object, takes the place of the old one.
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            if (component is Transform) components.RemoveAll(c => c is Transform);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        // The object itself first, then its children.
        public T GetComponentInChildren<T>()
        {
            T own = GetComponent<T>();
            if (own != null) return own;
            return transform.children.Select(child => child.gameObject.GetComponentInChildren<T>())
                .FirstOrDefault(found => found != null);
        }

        // Calls the named method, private ones included, on every script of the object and its children.
        public void BroadcastMessage(string methodName)
        {
            foreach (Component component in components.ToList())
            {
                MethodInfo method = component.GetType().GetMethod(methodName,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                if (method != null) method.Invoke(component, null);
            }
            foreach (Transform child in transform.children) child.gameObject.BroadcastMessage(methodName);
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
    }

    public class MonoBehaviour : Component { }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        public void SetParent(Transform parent) { parent.children.Add(this); }
        public Transform GetChild(int index) { return children[index]; }
    }

    public class RectTransform : Transform { }

    public struct Color
    {
        public float r, g, b, a;
        public static Color white { get { return new Color { r = 1, g = 1, b = 1, a = 1 }; } }
        public static Color green { get { return new Color { g = 1, a = 1 }; } }
        public static Color red { get { return new Color { r = 1, a = 1 }; } }
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) { return random.Next(min, max); }
    }

    public static class Application
    {
        // The folder Assets beside the running program, as a built player finds its data beside it.
        public static string dataPath { get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Assets"); } }
        public static void Quit() { Console.WriteLine("Application.Quit: the application quits"); }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour { public string text; }

    public class Image : MonoBehaviour { public Color color = Color.white; }

    public class Button : MonoBehaviour
    {
        public Image image = new Image();
        public bool interactable = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) { Console.WriteLine("SceneManager.LoadScene: loading scene " + sceneBuildIndex); }
    }
}
