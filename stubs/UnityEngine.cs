// A stand-in for the Unity engine: only what src/, Example.cs and the tests call. It draws nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }
    public class MeshFilter : Component { }
    public class MeshRenderer : Component { }
    public class Camera : Component { public float fieldOfView = 60; }

    public class Transform : Component
    {
        public Transform facing;
        /// <summary>
        /// Only records the target, unlike Unity, which rotates the transform toward it.
        /// </summary>
        public void LookAt(Transform target) => facing = target;
    }

    public class GameObject
    {
        public string name;
        public bool activeSelf = true;
        public Transform transform;
        readonly List<Component> components = new();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public void SetActive(bool value) => activeSelf = value;
        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            foreach (var required in type.GetCustomAttributes<RequireComponent>().Where(required => !components.Any(required.type.IsInstanceOfType)))
            {
                AddComponent(required.type);
            }
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>
        /// Reports whether any component had the method. Unity's SendMessage returns nothing and by
        /// default logs an error when there is no receiver.
        /// </summary>
        public bool SendMessage(string methodName)
        {
            bool received = false;
            foreach (var component in components.ToArray())
            {
                var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                method?.Invoke(component, null);
                received |= method != null;
            }
            return received;
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent(Type type) : Attribute { public Type type = type; }

    public class ExecuteInEditMode : Attribute { }
    public enum ScreenOrientation { AutoRotation, LandscapeLeft }
    public static class Screen { public static ScreenOrientation orientation; }
    public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

    public static class Application
    {
        public static string openedURL;
        public static bool quitRequested;
        public static void LoadLevel(string name) => SceneManagement.SceneManager.LoadScene(name);
        /// <summary>
        /// Only records the link, and Quit only sets a flag, where Unity opens the link and closes
        /// the player.
        /// </summary>
        public static void OpenURL(string url) => openedURL = url;
        public static void Quit() => quitRequested = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string loadedScene;
        public static void LoadScene(string sceneName) => loadedScene = sceneName;
    }
}
