// A plain stand-in for the Unity engine: only what src/ and Program.cs call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
namespace UnityEngine;

public struct Vector3(float x, float y, float z)
{
    public float x = x, y = y, z = z;
    public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { t = Math.Clamp(t, 0, 1); return new(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t); }
    public static float Distance(Vector3 a, Vector3 b) => new System.Numerics.Vector3(a.x - b.x, a.y - b.y, a.z - b.z).Length();
}
public struct Quaternion { }
/// <summary>
/// These are writable fields that only the caller advances, whereas Unity's are read-only.
/// </summary>
public static class Time { public static float deltaTime, time; }
public class Transform { public Vector3 position; public Quaternion rotation; }

public class Object
{
    float goneAt = float.MaxValue;
    /// <summary>
    /// With t of zero the object reads as false at once, whereas Unity destroys only after the
    /// current Update loop.
    /// </summary>
    public static void Destroy(Object obj, float t = 0) => obj.goneAt = Time.time + t;
    public static implicit operator bool(Object obj) => obj is not null && Time.time < obj.goneAt;
    /// <summary>
    /// Copies only the tag and transform, unlike Unity, which also clones components.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) => new() { tag = original.tag, transform = { position = position, rotation = rotation } };
}

public class GameObject : Object
{
    static readonly List<GameObject> all = new();
    readonly List<Component> components = new();
    public string tag = "Untagged";
    public Transform transform = new();
    public bool activeSelf = true;
    public GameObject() => all.Add(this);
    public static GameObject[] FindGameObjectsWithTag(string tag) => all.Where(o => o && o.tag == tag).ToArray();
    public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public void SetActive(bool value) => activeSelf = value;
    public void SendMessage(string name, object value = null)
    {
        foreach (var c in components)
            if (c.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) is MethodInfo m)
                m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
    }
}

public class Component : Object { public GameObject gameObject; public Transform transform => gameObject.transform; }
public class MonoBehaviour : Component { }
public class Collider : Component { }
public class Collision { public GameObject gameObject; }
public class AudioSource : Component { public bool isPlaying; public void Play() => isPlaying = true; }
public class Animator : Component
{
    readonly Dictionary<string, int> integers = new();
    public int GetInteger(string name) => integers.GetValueOrDefault(name);
    public void SetInteger(string name, int value) => integers[name] = value;
}
