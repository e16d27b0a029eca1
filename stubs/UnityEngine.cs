// Stand-in for the Unity engine: what the plugin, the example and the tests use.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }

    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
}

public struct LayerMask
{
    public int value;
}

public enum QueryTriggerInteraction
{
    Ignore
}

public class Transform
{
    public Vector3 position, localPosition;
}

public class AudioClip
{
}

public class GameObject
{
    public Transform transform = new();

    public static GameObject Instantiate(GameObject original) => new() { transform = { position = original.transform.position } };
}

public class Component
{
    public int layer;
    public Transform transform = new();

    // Unity runs a new component's Awake.
    public Component()
    {
        GetType().GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
    }
}

public class MonoBehaviour : Component
{
}

public class Animator : Component
{
    public void Play(string stateName, int layer, float normalizedTime)
    {
    }
}

public class AudioSource : Component
{
    public AudioClip clip;
    public float pitch, panStereo;
}

// A flat wall through its transform's position, facing normal.
public class Collider : Component
{
    public static List<Collider> All = new();
    public Vector3 normal;

    public Collider()
    {
        All.Add(this);
    }
}

public struct RaycastHit
{
    public Vector3 point, normal;
    public Collider collider;
    public Transform transform => collider.transform;
}

public static class Physics
{
    // The nearest wall on the mask's layers, facing the cast, that the sphere touches within maxDistance.
    public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hitInfo, float maxDistance, LayerMask layerMask, QueryTriggerInteraction queryTriggerInteraction)
    {
        hitInfo = new RaycastHit();
        foreach (var wall in Collider.All)
        {
            float facing = Vector3.Dot(direction, wall.normal);
            if ((layerMask.value & 1 << wall.layer) == 0 || facing >= 0)
                continue;
            float distance = (Vector3.Dot(wall.transform.position - origin, wall.normal) + radius) / facing;
            if (distance >= 0 && distance <= maxDistance)
            {
                maxDistance = distance;
                hitInfo = new RaycastHit { point = origin + direction * distance, normal = wall.normal, collider = wall };
            }
        }
        return hitInfo.collider != null;
    }

    public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, LayerMask layerMask, QueryTriggerInteraction queryTriggerInteraction) =>
        SphereCast(origin, 0f, direction, out hitInfo, maxDistance, layerMask, queryTriggerInteraction);
}

public static class Time
{
    public static float fixedDeltaTime = 0.02f;
}

public static class Random
{
    public static float Range(float minInclusive, float maxInclusive) => minInclusive + (maxInclusive - minInclusive) * System.Random.Shared.NextSingle();
}
