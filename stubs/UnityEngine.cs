// Stand-in for the Unity engine, with a small frame loop (Engine.Run).
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;
}

public enum TouchPhase { Began, Moved }

public struct Touch
{
    public TouchPhase phase;
}

public class AudioClip
{
}

public class AudioSource : MonoBehaviour
{
    public AudioClip clip;

    /// <summary>
    /// Plays nothing, unlike Unity, which plays the clip.
    /// </summary>
    public void Play()
    {
    }
}

public static class AudioListener
{
    public static float volume = 1f;
}

public static class Input
{
    public static Touch[] touches = [];

    /// <summary>
    /// Always false here, unlike Unity, which reports the frame a mouse button goes down.
    /// </summary>
    public static bool GetMouseButtonDown(int button) => false;
}

public static class Application
{
    public static string loadedLevelName;

    public static void LoadLevel(string name)
    {
        GameObject.scene.Clear();
        Engine.invokes.Clear();
        loadedLevelName = name;
    }
}

public class Transform
{
    public Vector3 position;

    /// <summary>
    /// Does nothing, unlike Unity, which rotates the transform toward the point.
    /// </summary>
    public void LookAt(Vector3 worldPosition)
    {
    }
}

public class MonoBehaviour
{
    public GameObject gameObject { get; internal set; }

    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();

    public void Invoke(string methodName, float time) => Engine.invokes.Add((Engine.time + time, this, methodName));
}

public class GameObject
{
    internal static List<GameObject> scene = [];
    internal List<MonoBehaviour> components = [];
    public string name;
    public Transform transform = new();
    public bool activeSelf = true;

    public GameObject(string name)
    {
        this.name = name;
        scene.Add(this);
    }

    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : MonoBehaviour, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    /// <summary>
    /// Also finds inactive objects, unlike Unity, which returns only active ones.
    /// </summary>
    public static GameObject Find(string name) => scene.Find(o => o.name == name);

    public void SendMessage(string methodName, object value = null)
    {
        foreach (MonoBehaviour component in components.ToList().Where(components.Contains))
        {
            MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }
}

public static class Engine
{
    public static float time;
    internal static List<(float at, MonoBehaviour behaviour, string method)> invokes = [];

    public static void Run(float seconds)
    {
        float end = time + seconds;
        do
        {
            time += 1f / 64;
            foreach (GameObject o in GameObject.scene.Where(o => o.activeSelf).ToList())
                o.SendMessage("Update");
            Input.touches = [];
            foreach (var due in invokes.Where(i => i.at <= time).ToList())
                if (invokes.Remove(due))
                    due.behaviour.gameObject.SendMessage(due.method);
        }
        while (time < end);
    }
}
