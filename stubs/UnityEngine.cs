// Stands in for the Unity engine: what the scripts call, and a plain frame loop.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public struct Vector2 { }
public struct Quaternion { }
public enum KeyCode { Z, X, C }

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
}

public class Object
{
    public string name;
    /// <summary>
    /// Removes the object at once, unlike Unity, which destroys it after the current update loop.
    /// </summary>
    public static void Destroy(GameObject obj) => Engine.objects.Remove(obj);

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject(original.name + "(Clone)") { size = original.size };
        copy.transform.position = position;
        foreach (var c in original.components)
            copy.Add((Component)c.MemberwiseClone());
        Engine.objects.Add(copy);
        return copy;
    }
}

public class GameObject : Object
{
    public Transform transform = new();
    public List<Component> components = new();
    public Vector3 size = new(1, 1, 0); // the box for collisions
    public GameObject(string name) { this.name = name; }

    public T Add<T>(T component) where T : Component
    {
        component.gameObject = this;
        components.Add(component);
        return component;
    }
}

public class Component : Object
{
    public GameObject gameObject;
    internal bool started;
    public Transform transform => gameObject.transform;
    /// <summary>
    /// Searches only this object's own components, unlike Unity, which also searches the parents.
    /// </summary>
    public T GetComponentInParent<T>() => (T)(object)gameObject.components.Find(c => c is T);
    internal void Call(string method, params object[] args) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, args);
}

public class MonoBehaviour : Component { }
public class Transform { public Vector3 position; public Quaternion rotation; }
public class Sprite : Object { }
public class AudioClip : Object { }
public class SpriteRenderer : Component { public Sprite sprite; }
public class CanvasGroup { public float alpha; }
public class Collision2D { public GameObject gameObject; }

public class AudioSource : Component
{
    public AudioClip clip;
    public float volume;
    public void Play() => Console.WriteLine("sound: " + clip.name);
}

/// <summary>
/// Gives the point back unchanged, unlike Unity, which maps screen pixels to world space through
/// the camera.
/// </summary>
public class Camera { public static Camera main = new(); public Vector3 ScreenToWorldPoint(Vector3 point) => point; }

public static class Input
{
    public static Vector3 mousePosition;
    public static KeyCode? key; // for one frame
    public static bool GetKeyDown(KeyCode k) => key == k;
}

public static class Time { public static float time, deltaTime; }
public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

public static class Random
{
    static System.Random random = new();
    public static int Range(int min, int max) => random.Next(min, max);
    public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
}

// the engine's part: plays a frame of the objects in play
public static class Engine
{
    public static List<GameObject> objects = new();

    public static void Frame(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        Time.time += deltaTime;
        var play = objects.ToArray(); // who joins or leaves counts from the next frame
        foreach (var g in play)
            foreach (var c in g.components)
            {
                if (!c.started)
                    c.Call("Start");
                c.started = true;
                c.Call("Update");
            }
        foreach (var g in play)
            foreach (var o in play)
                if (g != o && Math.Abs(g.transform.position.x - o.transform.position.x) * 2 < g.size.x + o.size.x
                    && Math.Abs(g.transform.position.y - o.transform.position.y) * 2 < g.size.y + o.size.y)
                    foreach (var c in g.components)
                        c.Call("OnCollisionEnter2D", new Collision2D { gameObject = o });
        Input.key = null;
    }
}
