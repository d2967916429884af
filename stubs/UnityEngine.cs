// Stand-in for the Unity engine: what src/ calls, plus the scene, frame loop and input that it drives.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class SerializeField : Attribute
{
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;

    public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    internal bool started;

    public void Invoke(string methodName, float time)
    {
        Engine.invokes.Add((this, methodName, Time.clock + time));
    }
}

public class GameObject
{
    internal readonly List<Component> components = new();
    public readonly Transform transform;
    public bool activeSelf { get; private set; } = true;

    public GameObject()
    {
        transform = AddComponent<Transform>();
        Engine.objects.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

    public void SetActive(bool value) => activeSelf = value;
}

// Rotations are Euler degrees; right and forward follow the yaw.
public class Transform : Component
{
    public Vector3 position;
    public Quaternion localRotation;

    float Yaw => localRotation.eulerAngles.y * MathF.PI / 180f;
    /// <summary>
    /// Right and forward use yaw alone, unlike Unity, where pitch and roll also turn them.
    /// </summary>
    public Vector3 right => new Vector3(MathF.Cos(Yaw), 0f, -MathF.Sin(Yaw));
    public Vector3 forward => new Vector3(MathF.Sin(Yaw), 0f, MathF.Cos(Yaw));

    public void Rotate(Vector3 eulers) => localRotation.eulerAngles += eulers;
}

public struct Vector3
{
    public float x, y, z;
    public static Vector3 up => new Vector3(0f, 1f, 0f);

    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
}

public struct Quaternion
{
    /// <summary>
    /// Angles are kept as given, so a pitch of -30 reads back as -30, unlike Unity, which reports
    /// them within 0 to 360.
    /// </summary>
    public Vector3 eulerAngles;

    public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };
}

public static class Mathf
{
    public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
}

public static class Time
{
    internal static double clock;
    public static float time => (float)clock;
    public static float deltaTime;
}

public static class Input
{
    internal static readonly Dictionary<string, float> axes = new();

    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);

    public static void SetAxis(string axisName, float value) => axes[axisName] = value;
}

public enum CursorLockMode
{
    None,
    Locked
}

public static class Cursor
{
    public static CursorLockMode lockState;
}

public struct LayerMask
{
}

public static class Physics
{
    /// <summary>
    /// Ground means a height at or below radius, and the mask is ignored, unlike Unity, which tests
    /// colliders on those layers.
    /// </summary>
    public static bool CheckSphere(Vector3 position, float radius, LayerMask layerMask) => position.y <= radius;
}

public class CharacterController : Component
{
    public void Move(Vector3 motion)
    {
        Vector3 p = transform.position + motion;
        // Height is floored at zero and nothing else stops the motion, unlike Unity's
        // collision-driven move.
        transform.position = new Vector3(p.x, Math.Max(p.y, 0f), p.z);
    }
}

public static class Engine
{
    const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
    internal static readonly List<GameObject> objects = new();
    internal static readonly List<(MonoBehaviour target, string method, double due)> invokes = new();

    public static void Reset()
    {
        objects.Clear();
        invokes.Clear();
        Input.axes.Clear();
        Time.clock = 0;
        Cursor.lockState = CursorLockMode.None;
    }

    public static void SetField(object target, string name, object value) => target.GetType().GetField(name, Members).SetValue(target, value);

    public static void Frame(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        foreach (MonoBehaviour script in ActiveScripts().Where(s => !s.started))
        {
            script.started = true;
            Call(script, "Start");
        }
        var due = invokes.Where(i => i.due <= Time.clock).ToList();
        invokes.RemoveAll(due.Contains);
        foreach (var i in due)
        {
            Call(i.target, i.method);
        }
        foreach (MonoBehaviour script in ActiveScripts())
        {
            Call(script, "Update");
        }
        Time.clock += deltaTime;
    }

    static List<MonoBehaviour> ActiveScripts() => objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

    static void Call(MonoBehaviour script, string method) => script.GetType().GetMethod(method, Members)?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
}
