// Plain stand-in of the Unity engine: what src/ and the example call.
using System.Reflection;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z);

public record struct Color(float r, float g, float b, float a);

/// <summary>
/// Unlike Unity, localScale starts at zero here rather than one, and position is not tied to
/// localPosition.
/// </summary>
public class Transform { public Vector3 position, localPosition, localScale; }

public class MonoBehaviour { }

public class SpriteRenderer { public Color color; }

public class GameObject
{
    public Transform transform = new();
    private List<object> components = new();

    public T AddComponent<T>() where T : new()
    {
        T component = new();
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => (T)components.Find(component => component is T);

    // As the engine calls Start.
    public void SendMessage(string methodName)
    {
        foreach (object component in components)
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
    }
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}
