// Stand-in for the Unity engine: no physics or rendering, points never rotate or scale; Engine plays the scene loader and player loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    /// <summary>
    /// Only null counts as false here, whereas in Unity a destroyed object also converts to false.
    /// </summary>
    public static implicit operator bool(Object o) => o != null;
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();

    public T GetComponentInParent<T>()
    {
        var t = transform;
        while (t.GetComponent<T>() == null && t.parent) t = t.parent;
        return t.GetComponent<T>();
    }
}

public class MonoBehaviour : Component
{
    public void StartCoroutine(IEnumerator routine) => Engine.Resume(routine);
}

public class ScriptableObject : Object { }

public class GameObject : Object
{
    readonly List<Component> components = new();
    public Transform transform { get; }
    public GameObject() => transform = AddComponent<Transform>();
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        var c = new T { gameObject = this };
        components.Add(c);
        return c;
    }
}

public class Transform : Component
{
    public Transform parent;
    public Vector3 position, localEulerAngles;
    /// <summary>
    /// Ignores rotation and scale and only subtracts positions, unlike Unity's full transform
    /// inverse.
    /// </summary>
    public Vector3 InverseTransformPoint(Vector3 p) => new(p.x - position.x, p.y - position.y, p.z - position.z);
}

public record struct Vector3(float x, float y, float z)
{
    public override string ToString() => $"({x}, {y}, {z})";
}

public class Rigidbody : Component
{
    public bool isKinematic;
    public Vector3 centerOfMass;
}

public record struct Keyframe(float time, float value);

public class AnimationCurve
{
    readonly Keyframe[] keys;
    public AnimationCurve(params Keyframe[] keys) => this.keys = keys;

    /// <summary>
    /// Interpolates straight lines between keys and clamps to the end values, whereas Unity's curve
    /// follows the key tangents.
    /// </summary>
    public float Evaluate(float time)
    {
        var i = Array.FindIndex(keys, k => k.time > time);
        if (i <= 0) return keys[i < 0 ? ^1 : 0].value;
        Keyframe a = keys[i - 1], b = keys[i];
        return a.value + (b.value - a.value) * (time - a.time) / (b.time - a.time);
    }
}

public record WaitForSeconds(float seconds);

public class SerializeField : Attribute { }

public class Tooltip(string text) : Attribute { }

public static class Engine
{
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
    static readonly List<MonoBehaviour> awakened = new();
    static readonly List<(IEnumerator, float)> waiting = new();
    static float time;

    public static T Set<T>(this T target, string field, object value)
    {
        target.GetType().GetField(field, Any).SetValue(target, value);
        return target;
    }

    static void Call(MonoBehaviour b, string method) => b.GetType().GetMethod(method, Any)?.Invoke(b, null);

    public static void Awake(MonoBehaviour b)
    {
        awakened.Add(b);
        Call(b, "Awake");
    }

    public static void Frame(float seconds)
    {
        time += seconds;
        awakened.ForEach(b => Call(b, "Update"));
        foreach (var w in waiting.ToArray())
            if (w.Item2 <= time && waiting.Remove(w)) Resume(w.Item1);
    }

    internal static void Resume(IEnumerator routine)
    {
        if (routine.MoveNext()) waiting.Add((routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
    }
}
