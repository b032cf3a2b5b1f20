// Stand-in for the Unity engine: runs the frames; draws nothing, plays no sound.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector3(float x, float y, float z) { public float x = x, y = y, z = z; }
public struct Quaternion { public static Quaternion identity; }
public class HideInInspector : Attribute { }
public enum KeyCode { Escape = 27, Space = 32, LeftArrow = 37, RightArrow = 39 }
/// <summary>
/// Each frame counts as a fixed 0.02 s here, while Unity measures the real time between frames.
/// </summary>
public static class Time { public static float time, deltaTime = 0.02f; }
public static class Mathf { public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max); }
public static class Random { public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min); }
public static class Application { public static bool isPlaying = true; public static void Quit() => isPlaying = false; }

public static class PlayerPrefs
{
    /// <summary>
    /// Values live only in memory for this run, unlike Unity, which keeps them on disk between
    /// runs.
    /// </summary>
    static Dictionary<string, float> prefs = [];
    public static float GetFloat(string key) => prefs.GetValueOrDefault(key);
    public static void SetFloat(string key, float value) => prefs[key] = value;
}

public static class Input
{
    public static KeyCode? key;
    public static float GetAxis(string axis) => key == KeyCode.LeftArrow ? -1 : key == KeyCode.RightArrow ? 1 : 0;
    /// <summary>
    /// True on every frame the key is set, while Unity reports only the frame it went down.
    /// </summary>
    public static bool GetKeyDown(KeyCode code) => key == code;
}

public class Component
{
    public GameObject gameObject;
    public GameObject transform => gameObject;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    public bool CompareTag(string tag) => gameObject.tag == tag;
    /// <summary>
    /// Removal is immediate here, unlike Unity, which destroys at the end of the frame.
    /// </summary>
    public static void Destroy(object o) { if (o is Component c) c.gameObject.parts.Remove(c); else GameObject.scene.Remove((GameObject)o); }
    public static void Instantiate(GameObject prefab, Vector3 position, Quaternion rotation) =>
        GameObject.Load(new("", [.. prefab.parts.Select(c => (Component)c.MemberwiseClone())]) { tag = prefab.tag, position = position });
}

public class MonoBehaviour : Component { }
public class Collider : Component { }
public class AudioSource : Component { public void Play() { } }
public class Animation : Component { public void Play() => Console.WriteLine(gameObject.name); }
public class Rigidbody : Component { public bool useGravity = true; public Vector3 velocity; }

public class GameObject
{
    public static List<GameObject> scene = [];
    public string name, tag = "";
    public Vector3 position;
    public List<Component> parts;

    public GameObject(string name, params List<Component> parts) { this.name = name; this.parts = parts; parts.ForEach(c => c.gameObject = this); }

    public T GetComponent<T>() => parts.OfType<T>().FirstOrDefault();
    public static GameObject Find(string name) => scene.Find(g => g.name == name);
    public static GameObject[] FindGameObjectsWithTag(string tag) => [.. scene.Where(g => g.tag == tag)];
    public static void Load(GameObject g) { scene.Add(g); g.Send("Awake"); g.Send("Start"); }

    void Send(string method, params object[] args)
    {
        foreach (var c in parts.ToArray())
            if (scene.Contains(this))
                c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(c, args);
    }

    public static void Frame()
    {
        foreach (var method in new[] { "Update", "FixedUpdate" })
            foreach (var g in scene.ToArray()) g.Send(method);
        foreach (var g in scene)
            if (g.GetComponent<Rigidbody>() is { useGravity: true } r)
                g.position.y += (r.velocity.y -= 9.81f * Time.deltaTime) * Time.deltaTime;
        foreach (var a in scene.ToArray())
            foreach (var b in scene.ToArray())
                if (a != b && b.GetComponent<Collider>() is { } c
                    && Math.Abs(a.position.x - b.position.x) < 1 && Math.Abs(a.position.y - b.position.y) < 1)
                    a.Send("OnTriggerEnter", c);
        Time.time += Time.deltaTime;
    }
}
