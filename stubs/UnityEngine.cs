// Stand-in for the Unity engine, with the host's side (Engine).
namespace UnityEngine;

using System.Reflection;

public class Object
{
    static int ids;
    readonly int id = ++ids;
    internal bool destroyed;
    public int GetInstanceID() => id;

    /// <summary>
    /// Unlike Unity, the copy keeps the original's name with no "(Clone)" suffix, and it starts
    /// with a fresh transform rather than the original's position.
    /// </summary>
    public static GameObject Instantiate(GameObject original)
    {
        var copy = new GameObject(false) { name = original.name };
        foreach (var part in original.parts)
        {
            var clone = (Component)part.MemberwiseClone();
            (clone.gameObject, clone.awake, clone.started) = (copy, false, false);
            copy.parts.Add(clone);
        }
        copy.SetActive(original.activeSelf);
        return copy;
    }

    public static void Destroy(GameObject obj, float t = 0)
    {
        float due = Time.time + t;
        Engine.ticks.Add(() => Time.time < due || !obj.Kill());
    }
}

public class Component : Object
{
    public GameObject gameObject;
    internal bool awake, started;
    public Transform transform => gameObject.transform;
    internal void Send(string message) => GetType()
        .GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);

    internal void Enable()
    {
        if (!awake) Send("Awake");
        awake = true;
        Send("OnEnable");
    }
}

public class MonoBehaviour : Component { }

public class Transform : Component
{
    public Vector3 position, localPosition, eulerAngles;
    /// <summary>
    /// Setting parent here links nothing: unlike in Unity, a child is not deactivated or destroyed
    /// with its parent.
    /// </summary>
    public Transform parent;
}

public class TextMesh : Component { public string text; }

public class GameObject : Object
{
    internal List<Component> parts = new();
    public string name;
    public Transform transform;
    public bool activeSelf { get; private set; }

    public GameObject(bool active = true)
    {
        (activeSelf, transform) = (active, new Transform { gameObject = this });
        Engine.Objects.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        var part = new T { gameObject = this };
        parts.Add(part);
        if (activeSelf) part.Enable();
        return part;
    }

    /// <summary>
    /// Transform is not among the parts, so GetComponent&lt;Transform&gt;() gives null here, unlike
    /// Unity.
    /// </summary>
    public T GetComponent<T>() => parts.OfType<T>().FirstOrDefault();

    public void SetActive(bool value)
    {
        if (value == activeSelf) return;
        activeSelf = value;
        foreach (var part in parts.ToList())
            if (value) part.Enable();
            else part.Send("OnDisable");
    }

    internal bool Kill()
    {
        if (Engine.Objects.Remove(this)) SetActive(false);
        return destroyed = true;
    }
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 LerpUnclamped(Vector3 a, Vector3 b, float t) =>
        new(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
}

public struct Color { }

public class Material { }

public class HideInInspector : Attribute { }

public static class PlayerPrefs
{
    static readonly Dictionary<string, int> ints = new();
    public static int GetInt(string key, int defaultValue = 0) => ints.GetValueOrDefault(key, defaultValue);
    public static void SetInt(string key, int value) => ints[key] = value;
}

public static class Resources
{
    public static readonly Dictionary<string, GameObject> prefabs = new();
    /// <summary>
    /// A path that was never registered throws here, whereas Unity returns null.
    /// </summary>
    public static Object Load(string path) => prefabs[path];
}

public static class Input
{
    internal static int up = -1;
    public static bool GetMouseButtonUp(int button) => button == up;
    public static void ReleaseMouseButton(int button) => up = button;
}

public static class Time { public static float time; }

public static class Application
{
    public static string identifier = "com.example.game";
    public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
}

public static class Handheld { public static void Vibrate() => Console.WriteLine("Vibrate"); }

public static class Engine
{
    public static readonly List<GameObject> Objects = new();
    internal static readonly List<Func<bool>> ticks = new();

    public static void Step(float seconds)
    {
        Time.time += seconds;
        var live = Objects.Where(o => o.activeSelf).SelectMany(o => o.parts).ToList();
        foreach (var part in live.Where(p => !p.started))
        {
            part.started = true;
            part.Send("Start");
        }
        live.ForEach(part => part.Send("Update"));
        ticks.RemoveAll(tick => !tick());
        Input.up = -1;
    }

    public static void Reset() => Objects.ToList().ForEach(obj => obj.Kill());
}
