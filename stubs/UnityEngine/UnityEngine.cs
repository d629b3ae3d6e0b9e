// Stand-in for the Unity engine, a host that is not rebuilt: only the members that are used.
using System;
using System.Collections.Generic;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine;

public class Object
{
    public string name;

    /// <summary>
    /// This only tests for null; in Unity a destroyed object also converts to false.
    /// </summary>
    public static implicit operator bool(Object o) => o != null;
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;

    public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component { }

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation = Quaternion.identity;
    public Quaternion localRotation = Quaternion.identity;
}

public class GameObject : Object
{
    static List<GameObject> scene = new List<GameObject>();
    List<Component> components = new List<Component>();
    public string tag = "Untagged";
    public bool activeSelf = true;
    public Transform transform = new Transform();

    public GameObject(string name)
    {
        this.name = name;
        transform.gameObject = this;
        scene.Add(this);
    }

    public static GameObject Find(string name) => scene.FindLast(g => g.activeSelf && g.name == name);

    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T();
        component.gameObject = this;
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() where T : Component => components.Find(c => c is T) as T;

    /// <summary>
    /// If no component has the method, nothing happens here. Unity by default logs an error for a
    /// message with no receiver.
    /// </summary>
    public void SendMessage(string methodName, object value = null)
    {
        foreach (Component component in components)
        {
            MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
            {
                method.Invoke(component, method.GetParameters().Length == 0 ? null : new object[] { value });
            }
        }
    }
}

public class Rigidbody : Component
{
    /// <summary>
    /// The position changes at once here, while Unity applies MovePosition during the next physics
    /// step.
    /// </summary>
    public void MovePosition(Vector3 position) => transform.position = position;
    public void MoveRotation(Quaternion rotation) => transform.rotation = rotation;
    public void WakeUp() { }
    /// <summary>
    /// AddForce has an empty body in this stub, so no force ever changes motion, unlike Unity.
    /// </summary>
    public void AddForce(Vector3 force) { }
}

public class Collider : Component { }

public class BoxCollider : Collider
{
    public PhysicMaterial material = new PhysicMaterial();
}

public class PhysicMaterial
{
    public float dynamicFriction;
    public float staticFriction;
}

public class Collision
{
    public GameObject gameObject;
}

public class ConstantForce : Component { }

public class Animator : Component
{
    Dictionary<string, bool> bools = new Dictionary<string, bool>();

    public void SetBool(string name, bool value) => bools[name] = value;
    public bool GetBool(string name) => bools.GetValueOrDefault(name);
}

public record struct Vector2(float x, float y);

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 zero => new Vector3(0, 0, 0);
    public static Vector3 right => new Vector3(1, 0, 0);
    public Vector3 normalized => N.Vector3.Normalize(this);

    public static implicit operator N.Vector3(Vector3 v) => new N.Vector3(v.x, v.y, v.z);
    public static implicit operator Vector3(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);
    public static Vector3 operator +(Vector3 a, Vector3 b) => (N.Vector3)a + (N.Vector3)b;
    public static Vector3 operator *(Vector3 v, float d) => (N.Vector3)v * d;
    public override string ToString() => "(" + x + ", " + y + ", " + z + ")";
}

public record struct Quaternion(N.Quaternion q)
{
    public static Quaternion identity => new Quaternion(N.Quaternion.Identity);

    // CreateWorld turns -z to the direction it is given; Unity looks along +z.
    public static Quaternion LookRotation(Vector3 forward) => new Quaternion(N.Quaternion.CreateFromRotationMatrix(N.Matrix4x4.CreateWorld(N.Vector3.Zero, -(N.Vector3)forward, N.Vector3.UnitY)));

    public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(a.q * b.q);
    public static Vector3 operator *(Quaternion rotation, Vector3 v) => N.Vector3.Transform(v, rotation.q);
}

public static class Mathf
{
    public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
}

public static class Time
{
    public static float deltaTime;
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
    public static void LogError(object message) => Console.Error.WriteLine(message);
}
