// A plain stand-in for the Unity engine: what the scripts call and the start needs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector2
{
    public float x, y;
    public static Vector2 down = new(0, -1);
    public Vector2(float x, float y) => (this.x, this.y) = (x, y);
    public static Vector2 operator *(Vector2 v, float f) => new(v.x * f, v.y * f);
    public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
}

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
}

public struct LayerMask { public int value; }
public struct Bounds { public Vector3 center; }
public struct RaycastHit2D { public Collider2D collider; }

public static class Mathf { public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max); }
public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

public class Transform
{
    public Vector3 position, forward;
    public Transform parent;
    public GameObject gameObject;
}

public class GameObject
{
    public static List<GameObject> scene = new();
    public string name, tag;
    public int layer;
    public Transform transform;
    List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        transform = new() { gameObject = this };
        scene.Add(this);
    }

    /// <summary>
    /// Returns null for any tag, unlike Unity, which throws when the tag is not defined.
    /// </summary>
    public static GameObject FindGameObjectWithTag(string tag) => scene.Find(o => o.tag == tag);
    public bool CompareTag(string tag) => this.tag == tag;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components[^1];
    }

    // Calls the message on each script that has it, private or not
    public void SendMessage(string methodName, object value = null)
    {
        var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        components.ForEach(c => c.GetType().GetMethod(methodName, flags)?.Invoke(c, value == null ? null : new[] { value }));
    }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string name => gameObject.name;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    /// <summary>
    /// Removes at once and takes only direct children, unlike Unity, which destroys at the end of
    /// the frame and takes the whole hierarchy.
    /// </summary>
    public static void Destroy(GameObject obj) => GameObject.scene.RemoveAll(o => o == obj || o.transform.parent == obj.transform);
}

public class MonoBehaviour : Component { }
public class Collider2D : Component { }

public class BoxCollider2D : Collider2D
{
    public Vector2 size;
    public bool isTrigger;
    public Bounds bounds => new() { center = transform.position };
}

public class Rigidbody2D : Component
{
    public Vector2 velocity;

    // On a mass of 1, over a fixed step of 0.02 s
    public void AddForce(Vector2 force) => velocity = new(velocity.x + force.x * 0.02f, velocity.y + force.y * 0.02f);
}

public static class Physics2D
{
    // The first solid in the mask that overlaps the moved box
    public static RaycastHit2D BoxCast(Vector2 origin, Vector2 size, float angle, Vector2 direction, float distance, LayerMask layerMask)
    {
        // Only the box at the end point is tested and the angle is ignored, unlike Unity, which
        // sweeps the rotated box along the distance.
        float x = origin.x + direction.x * distance, y = origin.y + direction.y * distance;
        return new() { collider = GameObject.scene.Select(o => o.GetComponent<BoxCollider2D>()).FirstOrDefault(c => c != null && !c.isTrigger
            && (layerMask.value >> c.gameObject.layer & 1) == 1
            && Math.Abs(x - c.transform.position.x) < (size.x + c.size.x) / 2
            && Math.Abs(y - c.transform.position.y) < (size.y + c.size.y) / 2) };
    }

    public static void Simulate(float step)
    {
        foreach (var body in GameObject.scene.Select(o => o.GetComponent<Rigidbody2D>()).Where(b => b != null))
        {
            var c = body.GetComponent<BoxCollider2D>();
            bool standing = BoxCast(c.bounds.center, c.size, 0, Vector2.down, 0.05f, new() { value = ~(1 << body.gameObject.layer) }).collider != null;
            body.velocity.y = standing ? Math.Max(body.velocity.y, 0) : body.velocity.y - 9.81f * step;
            body.transform.position.x += body.velocity.x * step;
            body.transform.position.y += body.velocity.y * step;
        }
    }
}
