// A stand-in for the Unity engine: the members that the scripts in src/ call, and the few that a host
// needs to run them. No renderer, physics or sound device: what plays is written through Debug.Log.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;

    /// <summary>
    /// This stub ignores the rotation, unlike Unity, which gives the copy the rotation passed in.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject(original.name + "(Clone)");
        copy.components = original.components.ConvertAll(c => c.Clone(copy));
        copy.transform.position = position;
        return copy;
    }

    // Out of the scene at once; the calling script still runs to its end.
    public static void Destroy(Object obj) => GameObject.scene.Remove(obj as GameObject);
}

public class GameObject : Object
{
    public static readonly List<GameObject> scene = new();
    internal List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        AddComponent<Transform>();
        scene.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    T Get<T>() where T : Component => (T)components.Find(c => c is T);
    public Transform transform => Get<Transform>();
    public Animation animation => Get<Animation>();
    public AudioSource audio => Get<AudioSource>();

    /// <summary>
    /// A method that no component has is skipped silently here, whereas Unity's SendMessage logs an
    /// error by default.
    /// </summary>
    public void SendMessage(string methodName, params object[] args)
    {
        foreach (var c in components.ToArray())
            c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, args);
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;

    internal Component Clone(GameObject owner) { var copy = (Component)MemberwiseClone(); copy.gameObject = owner; return copy; }
}

public class MonoBehaviour : Component
{
    public static void print(object message) => Debug.Log(message);
}

public class Transform : Component
{
    public Vector3 position;
    public void Translate(float x, float y, float z) => position += new Vector3(x, y, z);
}

public class Animation : Component
{
    public void Play(string animation = "its animation") => Debug.Log(gameObject.name + " plays " + animation);
}

public class AudioSource : Component
{
    public void Play() => Debug.Log(gameObject.name + " plays its sound");
    public void PlayOneShot(AudioClip clip) => Debug.Log(gameObject.name + " plays " + clip.name);
}

public class TextMesh : Component { public string text; }
public class AudioClip : Object { }
public class GUISkin : Object { }
public class Collision { public Vector3 relativeVelocity; }
public enum KeyCode { None, G }
public record struct Rect(float x, float y, float width, float height);

/// <summary>
/// Equality here is exact, as for any record struct, whereas Unity's Vector3 == counts vectors
/// within about 1e-5 as equal.
/// </summary>
public record struct Vector3(float x, float y, float z)
{
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
}

// Rotations only matter to a renderer and physics, which this stand-in lacks: it keeps the angles.
public record struct Quaternion(Vector3 eulerAngles)
{
    public static Quaternion Euler(float x, float y, float z) => new Quaternion(new Vector3(x, y, z));
}

// The host sets these for each frame.
public static class Input
{
    public static readonly Dictionary<string, float> axes = new();
    public static bool mouseDown;
    public static KeyCode keyUp;
    public static Vector3 mousePosition;

    /// <summary>
    /// An axis missing from the dictionary gives 0 in this stub, unlike Unity, which throws for an
    /// axis that is not set up.
    /// </summary>
    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
    public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
    public static bool GetKeyUp(KeyCode key) => key == keyUp;
}

public static class Time { public static float deltaTime = 0.02f; }

public static class Random
{
    static readonly System.Random random = new();
    public static int Range(int min, int max) => random.Next(Math.Min(min, max), Math.Max(min, max));
    public static Quaternion rotation => Quaternion.Euler(random.Next(360), random.Next(360), random.Next(360));
}

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
public static class Screen { public static bool showCursor = true; }

public static class GUI
{
    public static GUISkin skin;

    public static bool Button(Rect r, string text) => Input.GetMouseButtonDown(0) && Input.mousePosition is var m
        && m.x >= r.x && m.x < r.x + r.width && m.y >= r.y && m.y < r.y + r.height;
}

public static class Application
{
    // LoadLevel's level, for the host to load; whether Quit was called.
    public static int? levelToLoad;
    public static bool quitting;
    public static void LoadLevel(int index) => levelToLoad = index;
    public static void Quit() => quitting = true;
}
