// Stand-in for the Unity engine: only the members that lightning.cs, the example and the tests call.
using System;
using System.Collections.Generic;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z)
    {
        this.x = x; this.y = y; this.z = z;
    }

    /// <summary>
    /// Any index other than 0 or 1 gives z here, whereas Unity's Vector3 indexer throws for indices
    /// outside 0 to 2.
    /// </summary>
    public float this[int index] => index == 0 ? x : index == 1 ? y : z;
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

    /// <summary>
    /// A zero vector divides by zero here and gives NaN components, whereas Unity returns the zero
    /// vector when the length is tiny.
    /// </summary>
    public static Vector3 Normalize(Vector3 v)
    {
        float length = MathF.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z);
        return new Vector3(v.x / length, v.y / length, v.z / length);
    }

    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public static class Mathf
{
    public static float Abs(float f) => Math.Abs(f);
}

public static class Random
{
    static System.Random random = new System.Random();

    public static Vector3 onUnitSphere
    {
        get
        {
            float z = Range(-1, 1), angle = Range(0, 2 * MathF.PI), r = MathF.Sqrt(1 - z * z);
            return new Vector3(r * MathF.Cos(angle), r * MathF.Sin(angle), z);
        }
    }

    /// <summary>
    /// The upper bound is never returned, since NextDouble stays below 1, whereas Unity's float
    /// Range includes max.
    /// </summary>
    public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
}

public class Transform
{
    public Vector3 position, localScale = new Vector3(1, 1, 1);
}

public class GameObject
{
    public Transform transform = new Transform();
    internal List<Component> components = new List<Component>();

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }
}

public class Component
{
    public GameObject gameObject;

    public T GetComponent<T>() where T : Component => (T)gameObject.components.Find(c => c is T);
}

public class MonoBehaviour : Component { }

public class LineRenderer : Component
{
    public float startWidth, endWidth;
    Vector3[] positions = { };

    public int positionCount => positions.Length;

    public void SetWidth(float start, float end)
    {
        startWidth = start; endWidth = end;
    }

    public void SetVertexCount(int count) => Array.Resize(ref positions, count);
    public void SetPosition(int index, Vector3 position) => positions[index] = position;
    public Vector3 GetPosition(int index) => positions[index];
}

public class BoxCollider : Component
{
    public BoxCollider() => Physics.boxes.Add(this);
}

public struct RaycastHit
{
    public Vector3 point;
}

public static class Physics
{
    internal static List<BoxCollider> boxes = new List<BoxCollider>();

    public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
    {
        hitInfo = new RaycastHit();
        bool hit = false;
        foreach (BoxCollider box in boxes)
        {
            Transform t = box.gameObject.transform;
            float enter = 0, exit = maxDistance;
            for (int i = 0; i < 3; i++)
            {
                float a = (t.position[i] - t.localScale[i] / 2 - origin[i]) / direction[i];
                float b = (t.position[i] + t.localScale[i] / 2 - origin[i]) / direction[i];
                enter = Math.Max(enter, Math.Min(a, b));
                exit = Math.Min(exit, Math.Max(a, b));
            }
            if (enter <= exit)
            {
                maxDistance = enter;
                hitInfo.point = origin + new Vector3(direction.x * enter, direction.y * enter, direction.z * enter);
                hit = true;
            }
        }
        return hit;
    }
}
