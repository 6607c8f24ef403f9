// Stands in for the Unity engine: only what src/ calls.
global using System.Collections;
global using System.Collections.Generic;
global using System.Linq;
using System;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine;

public class SerializeFieldAttribute : Attribute;
public class HideInInspectorAttribute : Attribute;
public class RangeAttribute(float min, float max) : Attribute;
public class SpaceAttribute(float height) : Attribute;
public enum KeyCode { H, Escape }

public struct Vector2(float x, float y) {
    public float x = x, y = y;
    public static Vector2 zero;
    public static Vector2 operator *(Vector2 v, float f) => new(v.x * f, v.y * f);
    public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
}
public record struct Vector3(float x, float y, float z);
public struct Quaternion { public static Quaternion identity; }
public record struct Color(float r, float g, float b, float a);

public static class Mathf {
    public static float Abs(float f) => Math.Abs(f);

    // critically damped, solved exactly
    public static float SmoothDamp(float current, float target, ref float velocity, float smoothTime) {
        float w = 2 / smoothTime, d = Time.deltaTime, x = current - target, k = (velocity + w * x) * d, e = MathF.Exp(-w * d);
        velocity = (velocity - w * k) * e;
        return target + (x + k) * e;
    }
}

public static class Random {
    static float Next() => System.Random.Shared.NextSingle() * 2 - 1;
    public static Vector2 insideUnitCircle => new Vector2(Next(), Next()) is var p && p.x * p.x + p.y * p.y <= 1 ? p : insideUnitCircle;
}

/// <summary>
/// Fixed at 0.1 per frame, unlike Unity, where it is the measured frame time.
/// </summary>
public static class Time { public static float deltaTime = 0.1f; }

public static class Input {
    public static string[] keys;
    public static bool GetKeyDown(KeyCode key) => keys.Contains($"{key}");
    /// <summary>
    /// Ignores the axis name, unlike Unity; only the Right and Left words count.
    /// </summary>
    public static float GetAxisRaw(string axis) => (keys.Contains("Right") ? 1 : 0) - (keys.Contains("Left") ? 1 : 0);
}

public class Object {
    internal bool dead;
    public static implicit operator bool(Object o) => o is { dead: false };

    internal object Call(string method, params object[] args) =>
        GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);

    /// <summary>
    /// Unlike Unity, the clone keeps the original name, the rotation is ignored and nothing is
    /// returned.
    /// </summary>
    public static void Instantiate(GameObject original, Vector3? position = null, Quaternion rotation = default) =>
        SceneManager.Add([new(original.name, [.. original.cs.Skip(1).Select(c => (Component)c.MemberwiseClone())]) {
            transform = { position = position ?? original.transform.position }
        }]);

    /// <summary>
    /// Takes effect at once, unlike Unity, which destroys the object at the end of the frame.
    /// </summary>
    public static void Destroy(Object obj) {
        obj.dead = true;
        if (obj is GameObject g) g.cs.ForEach(Destroy);
    }

    public static void DontDestroyOnLoad(GameObject target) => target.keep = true;
}

public class GameObject : Object {
    public string name, tag;
    internal bool keep;
    internal List<Component> cs;
    public Transform transform => (Transform)cs[0];

    public GameObject(string name, params Component[] components) {
        this.name = name;
        cs = [new Transform(), .. components];
        cs.ForEach(c => c.gameObject = this);
    }

    public void SendMessage(string methodName, params object[] value) {
        foreach (var c in cs) if (c) c.Call(methodName, value);
    }
}

public class Component : Object {
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.cs.OfType<T>().FirstOrDefault();
    /// <summary>
    /// Searches only this object, unlike Unity, which also searches children.
    /// </summary>
    public T GetComponentInChildren<T>() => GetComponent<T>();
}

public class Transform : Component { public Vector3 position, localScale = new(1, 1, 1); }

public class MonoBehaviour : Component {
    public void StartCoroutine(IEnumerator routine) => SceneManager.Run(this, routine);
    public void StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Call(methodName));
}

public record WaitForSeconds(float seconds);
public class AudioSource : Component { public bool mute; }
public record Collision2D(GameObject gameObject);

public static class Application {
    public static bool quit;
    public static int loadedLevel;
    public static void LoadLevel(string name) => SceneManager.LoadScene(name);
    public static void LoadLevel(int index) => SceneManager.next = index;
    public static void Quit() => quit = true;
}
