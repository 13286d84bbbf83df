// A plain stand-in for the Unity engine, not the engine itself: only the members that the scripts
// in src/ call, written from their callers, plus Engine, which runs a frame and empties the scene
// for the example and the tests.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static float Distance(Vector3 a, Vector3 b)
        {
            float dx = a.x - b.x, dy = a.y - b.y, dz = a.z - b.z;
            return (float)Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }

        public override string ToString() => $"({x}, {y}, {z})";
    }

    public struct Quaternion
    {
        public static readonly Quaternion identity;
    }

    public static class Random
    {
        private static readonly System.Random s_random = new System.Random();

        // max is left out, as in Unity's int overload.
        public static int Range(int min, int max) => s_random.Next(min, max);
    }

    public static class Application
    {
        public static event Action quitting;

        public static void Quit() => quitting?.Invoke();
    }

    public class Object
    {
        public string name;

        // A new object named after the original plus "(Clone)", with copies of its components and
        // children.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject clone = original.CloneTree(original.name + "(Clone)");
            clone.transform.position = position;
            return clone;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal Component CopyTo(GameObject owner)
        {
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Transform parent;
    }

    public class GameObject : Object
    {
        public readonly Transform transform;
        internal readonly List<Component> m_components = new List<Component>();

        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.Objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            m_components.Add(component);
            return component;
        }

        public T GetComponent<T>() => m_components.OfType<T>().FirstOrDefault();

        public void SetActive(bool value) => activeSelf = value;

        // By name or by a "Parent/Child" path, over every object of the scene, active or not.
        public static GameObject Find(string name)
        {
            string[] path = name.Split('/');
            return Engine.Objects.FirstOrDefault(o => Matches(o.transform, path, path.Length - 1));
        }

        private static bool Matches(Transform transform, string[] path, int i) =>
            transform != null && transform.gameObject.name == path[i] &&
            (i == 0 || Matches(transform.parent, path, i - 1));

        internal GameObject CloneTree(string cloneName)
        {
            var clone = new GameObject(cloneName) { activeSelf = activeSelf };
            clone.transform.position = transform.position;
            clone.m_components.AddRange(m_components.Select(c => c.CopyTo(clone)));
            foreach (GameObject child in Engine.Objects.Where(o => o.transform.parent == transform).ToList())
            {
                child.CloneTree(child.name).transform.parent = clone.transform;
            }
            return clone;
        }
    }

    // The engine's part: the scene's objects, a frame as Unity runs one, and emptying the scene.
    public static class Engine
    {
        public static readonly List<GameObject> Objects = new List<GameObject>();
        private static readonly HashSet<Component> s_started = new HashSet<Component>();

        // Start once before a behaviour's first Update, then every Update, then every LateUpdate,
        // on active objects only.
        public static void RunFrame()
        {
            var behaviours = Objects.SelectMany(o => o.m_components).OfType<MonoBehaviour>().ToList();
            behaviours.ForEach(b => Call(b, "Start"));
            behaviours.ForEach(b => Call(b, "Update"));
            behaviours.ForEach(b => Call(b, "LateUpdate"));
        }

        public static void Clear()
        {
            Objects.Clear();
            s_started.Clear();
        }

        private static void Call(MonoBehaviour behaviour, string method)
        {
            if (behaviour.gameObject.activeSelf && (method != "Start" || s_started.Add(behaviour)))
            {
                behaviour.GetType()
                    .GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    ?.Invoke(behaviour, null);
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.MonoBehaviour
    {
        public string text;
    }
}
