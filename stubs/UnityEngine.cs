// A plain stand-in for the Unity engine: only the members that the scripts call, plus Engine, which
// runs a frame and empties the scene for the example and the tests.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

    public static float Distance(Vector3 a, Vector3 b) =>
        MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));

    public override string ToString() => $"({x}, {y}, {z})";
}

public struct Quaternion
{
    public static readonly Quaternion identity;
}

public static class Random
{
    private static readonly System.Random s_random = new();

    public static int Range(int min, int max) => s_random.Next(min, max);
}

public static class Application
{
    public static event Action quitting;

    /// <summary>
    /// This stub's Quit only raises quitting and shuts nothing down, unlike Unity's, which closes
    /// the player.
    /// </summary>
    public static void Quit() => quitting?.Invoke();
}

public class Object
{
    public string name;

    /// <summary>
    /// The rotation is ignored here, while Unity applies it to the clone.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) =>
        original.CloneTree(original.name + "(Clone)", position);
}

public class Component : Object
{
    public GameObject gameObject;

    public Transform transform => gameObject.transform;

    internal Component CopyTo(GameObject owner)
    {
        var copy = (Component)MemberwiseClone();
        copy.gameObject = owner;
        return copy;
    }
}

public class MonoBehaviour : Component { }

public class Transform : Component
{
    public Vector3 position;
    public Transform parent;
}

public class GameObject : Object
{
    public readonly Transform transform;
    internal readonly List<Component> m_components = new();

    public bool activeSelf { get; private set; } = true;

    public GameObject(string name)
    {
        this.name = name;
        transform = new Transform { gameObject = this };
        Engine.Objects.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        // No Awake or OnEnable runs here, unlike Unity, which calls them on AddComponent.
        var component = new T { gameObject = this };
        m_components.Add(component);
        return component;
    }

    public T GetComponent<T>() => m_components.OfType<T>().FirstOrDefault();

    public void SetActive(bool value) => activeSelf = value;

    // By name or by the path from the root ("Parent/Child"), over every object, active or not.
    public static GameObject Find(string name) => Engine.Objects.FirstOrDefault(o => o.name == name || o.Path == name);

    private string Path => transform.parent == null ? name : transform.parent.gameObject.Path + "/" + name;

    // Copies the components, their fields, and the children, as Unity copies a prefab.
    internal GameObject CloneTree(string cloneName, Vector3 position)
    {
        var clone = new GameObject(cloneName);
        clone.transform.position = position;
        clone.m_components.AddRange(m_components.Select(c => c.CopyTo(clone)));
        foreach (GameObject child in Engine.Objects.Where(o => o.transform.parent == transform).ToList())
        {
            child.CloneTree(child.name, child.transform.position).transform.parent = clone.transform;
        }
        return clone;
    }
}

public static class Engine
{
    public static readonly List<GameObject> Objects = new();
    private static readonly HashSet<Component> s_started = new();

    // On active objects: Start once before the first Update, then every Update, then LateUpdate.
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
        // Only the object's own activeSelf is checked here, while Unity also skips a behaviour
        // whose parent is inactive.
        if (behaviour.gameObject.activeSelf && (method != "Start" || s_started.Add(behaviour)))
        {
            behaviour.GetType()
                .GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(behaviour, null);
        }
    }
}
