// Stand-in for the Unity engine: only the members the scripts call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    /// <summary>
    /// Only null gives false here, whereas Unity also treats destroyed objects as false.
    /// </summary>
    public static implicit operator bool(Object o) => o != null;

    /// <summary>
    /// Returns nothing and shallow-copies components, unlike Unity, which returns the clone.
    /// </summary>
    public static void Instantiate(GameObject original, Vector3 position, Quaternion rotation, Transform parent)
    {
        var copy = new GameObject { tag = original.tag };
        copy.components.AddRange(original.components.Select(c => (Component)c.MemberwiseClone()));
        copy.components.ForEach(c => c.gameObject = copy);
        copy.transform = new() { gameObject = copy, position = position, rotation = rotation, parent = parent };
        parent.children.Add(copy.transform);
    }
}

public class GameObject : Object
{
    public string tag;
    public List<Component> components = new();
    public Transform transform;
    public GameObject() => transform = new() { gameObject = this };

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    /// <summary>
    /// A method that no component has is skipped silently here; Unity by default logs an error when
    /// a message finds no receiver.
    /// </summary>
    public void SendMessage(string methodName, object value = null)
    {
        foreach (Component c in components)
        {
            c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, value == null ? null : new[] { value });
        }
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
    public T[] GetComponentsInChildren<T>() => gameObject.components.OfType<T>().Concat(transform.children.SelectMany(c => c.GetComponentsInChildren<T>())).ToArray();
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation;
    public Transform parent;
    public List<Transform> children = new();

    public Vector3 forward => new(MathF.Sin(rotation.yaw) * MathF.Cos(rotation.pitch), -MathF.Sin(rotation.pitch), MathF.Cos(rotation.yaw) * MathF.Cos(rotation.pitch));
}

public class MonoBehaviour : Component { }
public class Camera : Component { public static Camera main; }
public class Rigidbody : Component { public Vector3 velocity; }
public class MeshRenderer : Component { public Material material; }
public class Material : Object { }

public record Collision(GameObject gameObject) { public Transform transform => gameObject.transform; }
public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }

public record struct Vector2(float x, float y);

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 zero => default;
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
}

public record struct Quaternion(float pitch, float yaw)
{
    public static Quaternion identity => default;
    /// <summary>
    /// The z angle is ignored; Unity uses it as roll.
    /// </summary>
    public static Quaternion Euler(float x, float y, float z) => new(x * MathF.PI / 180, y * MathF.PI / 180);
}

public static class Mathf
{
    public static float Repeat(float t, float length) => t - MathF.Floor(t / length) * length;
    public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
}

public static class Random
{
    static readonly System.Random random = new();
    public static int Range(int min, int max) => random.Next(min, max);
    public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
}

public enum KeyCode { Space, LeftShift, W, S }
public enum CursorLockMode { None, Locked }

/// <summary>
/// These are delegates that stay null until assigned, so a read before Fly sets them throws.
/// </summary>
public static class Input { public static Func<string, float> GetAxis; public static Func<KeyCode, bool> GetKey; }

public static class Time { public static float deltaTime; }
public static class Cursor { public static CursorLockMode lockState; }
