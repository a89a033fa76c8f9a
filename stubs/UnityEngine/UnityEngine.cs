// Stand-in for the Unity engine, the host program of these scripts: only the members that the
// project's code and its example call. It is not the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class GameObject : Object
    {
        private List<Component> components = new List<Component>();

        public Transform transform;
        public bool activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component
        {
            T component = Activator.CreateInstance<T>();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        // Calls the named method, public or private, on each component.
        public void SendMessage(string methodName)
        {
            foreach (Component component in components.ToArray())
            {
                // A method that no component has is skipped silently, whereas Unity logs an error
                // by default.
                component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
            }
        }
    }

    public class Transform : Component, IEnumerable
    {
        private List<Transform> children = new List<Transform>();

        public Vector3 position;

        public void SetParent(Transform parent)
        {
            // Only adds to the new parent; Unity also removes the child from its old parent.
            parent.children.Add(this);
        }

        public IEnumerator GetEnumerator()
        {
            return children.GetEnumerator();
        }
    }

    public struct Vector3
    {
        public float x, y, z;
    }

    public struct Resolution
    {
    }

    public class AudioClip : Object
    {
    }

    public class AsyncOperation
    {
    }

    public static class Application
    {
        public static bool isEditor = false;
        public static string persistentDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
    }

    public static class Time
    {
        private static Stopwatch clock = Stopwatch.StartNew();

        public static float time
        {
            get { return (float)clock.Elapsed.TotalSeconds; }
        }
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier = Environment.MachineName;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        private static Scene activeScene;

        public static void LoadScene(string sceneName)
        {
            // Records the name at once; Unity loads the scene and finishes in the next frame.
            activeScene.name = sceneName;
        }

        public static Scene GetActiveScene()
        {
            return activeScene;
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
}

namespace UnityEngine.UI
{
    public class InputField : MonoBehaviour
    {
        public string text = "";
        public int caretPosition;

        public void MoveTextEnd(bool shift)
        {
            // Ignores shift, which in Unity extends the selection.
            caretPosition = text.Length;
        }
    }
}
