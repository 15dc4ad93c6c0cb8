// A plain stand-in for the Unity engine: only the members that the scripts, the example and the
// tests call. It has no frame loop, physics, drawing or sound; the host calls the scripts.
using System;
using System.Collections.Generic;
namespace UnityEngine;
public struct Vector3(float x, float y, float z)
{
    public float x = x;
    public float y = y;
    public float z = z;
    public static readonly Vector3 forward = new Vector3(0, 0, 1);
    public static readonly Vector3 back = new Vector3(0, 0, -1);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    public override string ToString() => $"({this.x:0.0}, {this.y:0.0}, {this.z:0.0})";
    public static float Distance(Vector3 a, Vector3 b)
    {
        Vector3 d = a - b;
        return (float)Math.Sqrt((d.x * d.x) + (d.y * d.y) + (d.z * d.z));
    }
}
public struct Quaternion(float x, float y, float z, float w)
{
    public float x = x;
    public float y = y;
    public float z = z;
    public float w = w;
    public static readonly Quaternion identity = new Quaternion(0, 0, 0, 1);
    // Degrees, turned about z, then x, then y.
    public static Quaternion Euler(float x, float y, float z) => Axis(0, 1, 0, y) * Axis(1, 0, 0, x) * Axis(0, 0, 1, z);
    private static Quaternion Axis(float x, float y, float z, float degrees)
    {
        double half = degrees * Math.PI / 360;
        float s = (float)Math.Sin(half);
        return new Quaternion(x * s, y * s, z * s, (float)Math.Cos(half));
    }
    public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
        (a.w * b.x) + (a.x * b.w) + (a.y * b.z) - (a.z * b.y),
        (a.w * b.y) - (a.x * b.z) + (a.y * b.w) + (a.z * b.x),
        (a.w * b.z) + (a.x * b.y) - (a.y * b.x) + (a.z * b.w),
        (a.w * b.w) - (a.x * b.x) - (a.y * b.y) - (a.z * b.z));
    public static Vector3 operator *(Quaternion q, Vector3 v)
    {
        Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
        return new Vector3(r.x, r.y, r.z);
    }
}
public struct Color(float r, float g, float b, float a)
{
    public float r = r;
    public float g = g;
    public float b = b;
    public float a = a;
    public override string ToString() => $"({this.r}, {this.g}, {this.b}, {this.a})";
}
public class Object
{
    public virtual string name { get; set; }
    public override string ToString() => this.name;
    /// <summary>
    /// Removes a GameObject from the scene at once, and a Component argument does nothing. Unity
    /// also destroys components, and it delays destruction until the end of the frame.
    /// </summary>
    public static void Destroy(Object obj) => GameObject.live.Remove(obj as GameObject);
    // Copies the original's GameObject with its components; returns the copy of the original.
    public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
    {
        GameObject source = (original as GameObject) ?? (original as Component).gameObject;
        GameObject copy = new GameObject(source.name + "(Clone)");
        copy.components = source.components.ConvertAll(c => c.CopyTo(copy));
        copy.transform.position = position;
        copy.transform.rotation = rotation;
        return (T)(object)((original is GameObject) ? copy : copy.components[source.components.IndexOf(original as Component)]);
    }
}
public class GameObject : Object
{
    internal static readonly List<GameObject> live = new List<GameObject>();
    internal List<Component> components = new List<Component>();
    public Transform transform => this.GetComponent<Transform>();
    public GameObject(string name)
    {
        this.name = name;
        this.AddComponent<Transform>();
        GameObject.live.Add(this);
    }
    public static GameObject Find(string name) => GameObject.live.Find(o => o.name == name);
    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T();
        component.gameObject = this;
        this.components.Add(component);
        return component;
    }
    public T GetComponent<T>() where T : Component => (T)this.components.Find(c => c is T);
}
public class Component : Object
{
    public GameObject gameObject;
    public override string name => this.gameObject.name;
    public Transform transform => this.gameObject.transform;
    public Renderer renderer => this.gameObject.GetComponent<Renderer>();
    public AudioSource audio => this.gameObject.GetComponent<AudioSource>();
    public Animation animation => this.gameObject.GetComponent<Animation>();
    public Rigidbody rigidbody => this.gameObject.GetComponent<Rigidbody>();
    internal Component CopyTo(GameObject owner)
    {
        Component copy = (Component)this.MemberwiseClone();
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
    public Quaternion rotation = Quaternion.identity;
    public void Rotate(Vector3 eulers) => this.rotation = this.rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
    public void Translate(Vector3 translation) => this.position = this.position + (this.rotation * translation);
    public void Translate(float x, float y, float z) => this.Translate(new Vector3(x, y, z));
    public void LookAt(Transform target)
    {
        Vector3 d = target.position - this.position;
        double yaw = Math.Atan2(d.x, d.z);
        double pitch = -Math.Atan2(d.y, Math.Sqrt((d.x * d.x) + (d.z * d.z)));
        this.rotation = Quaternion.Euler((float)(pitch * 180 / Math.PI), (float)(yaw * 180 / Math.PI), 0);
    }
}
public class Renderer : Component
{
    public Material[] materials = { new Material() };
}
public class Material
{
    private readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
    public void SetColor(string name, Color color) => this.colors[name] = color;
    public Color GetColor(string name) => this.colors.GetValueOrDefault(name);
}
public class AudioClip : Object
{
}
public class AudioSource : Component
{
    public AudioClip clip;
    public bool isPlaying;
    /// <summary>
    /// Only sets isPlaying, which never turns false again. In Unity it becomes false when the clip
    /// ends or is stopped.
    /// </summary>
    public void Play() => this.isPlaying = true;
}
public class Animation : Component
{
    private string playing;
    public void Play(string animation) => this.playing = animation;
    /// <summary>
    /// Reports the last name passed to Play for good, whether or not a clip of that name exists. In
    /// Unity a non-looping clip stops playing when it ends.
    /// </summary>
    public bool IsPlaying(string name) => this.playing == name;
}
public class Rigidbody : Component
{
    public Vector3 velocity;
}
public class Collider : Component
{
}
public class Collision
{
    public Transform transform;
}
public class WaitForSeconds
{
    public float seconds;
    public WaitForSeconds(float seconds)
    {
        this.seconds = seconds;
    }
}
public static class Time
{
    // The host sets it.
    public static float deltaTime;
}
public static class Random
{
    /// <summary>
    /// Never returns max, since NextDouble stays below 1, whereas Unity's float Range can return
    /// max.
    /// </summary>
    public static float Range(float min, float max) => min + ((float)System.Random.Shared.NextDouble() * (max - min));
}
public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}
