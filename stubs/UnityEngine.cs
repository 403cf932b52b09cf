// Stand-in for the Unity engine, which can't run here: only what the mods use.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
}
public record struct Color(float r, float g, float b, float a) { public static Color white => new(1, 1, 1, 1); }
public record struct Rect(float x, float y, float width, float height);
public record struct Ray(Vector3 origin, Vector3 direction);
public record struct RaycastHit(Vector3 point);

public static class Mathf { public static int Clamp(int value, int min, int max) => Math.Clamp(value, min, max); }
public static class Screen { public static int width = 1920, height = 1080; }

public static class Physics
{
    // The world is flat ground at y = 0.
    public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
    {
        float t = -ray.origin.y / ray.direction.y;
        hit = new(ray.origin + ray.direction * t);
        return t >= 0 && t <= maxDistance;
    }
}

public class Transform { public Vector3 localPosition, forward; }
public class GameObject
{
    public GameObject(string name) { }
    public Transform transform = new();
    public T AddComponent<T>() where T : Component, new() => new() { transform = transform };
}
public class Component { public Transform transform; }
public class Camera : Component
{
    /// <summary>
    /// Ignores the screen point and casts from the camera's position along its forward, unlike
    /// Unity, which casts through the given point.
    /// </summary>
    public Ray ScreenPointToRay(Vector3 position) => new(transform.localPosition, transform.forward);
}

public class MonoBehaviour : Component
{
    static List<MonoBehaviour> all = new();
    public MonoBehaviour() => all.Add(this);

    // The engine's frame: Update, then OnGUI, on each behaviour that has them.
    public static void Frame()
    {
        foreach (var name in new[] { "Update", "OnGUI" })
            foreach (var behaviour in all)
                behaviour.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(behaviour, null);
    }
}

public class Texture2D
{
    public Texture2D(int width, int height) { }
    /// <summary>
    /// Stores nothing, unlike Unity, where SetPixel and Apply change the texture.
    /// </summary>
    public void SetPixel(int x, int y, Color color) { }
    public void Apply() { }
}
public class GUIStyleState { public Texture2D background; public Color textColor; }
public class GUIStyle
{
    public GUIStyle() { }
    /// <summary>
    /// Copies nothing from other, unlike Unity, which copies the style.
    /// </summary>
    public GUIStyle(GUIStyle other) { }
    public int fontSize;
    public GUIStyleState normal = new();
}
public class GUISkin { public GUIStyle label = new(); }
public static class GUI
{
    public static GUISkin skin = new();
    // The console is the screen.
    public static void Box(Rect position, string text, GUIStyle style) => Console.WriteLine(position);
}
