// Stand-in for the Unity engine: the frame loop, input, frame time, contacts and scene loading
// that the host (example/) and the tests drive, and the Debug console.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Engine
{
    // A builder a scene name, registered by the host; a scene with none is empty.
    public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
    // Axis values held until changed, set by the host.
    public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
    public static string scene { get; private set; }
    internal static readonly List<GameObject> objects = new List<GameObject>();
    internal static string nextScene;
    static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

    public static void LoadScene(string name)
    {
        objects.Clear();
        touching.Clear();
        nextScene = null;
        scene = name;
        if (scenes.TryGetValue(name, out Action build)) build();
    }

    // One frame: Start for new behaviours, then Update for all, then contacts, then a scene load.
    public static void Frame(float deltaTime, params KeyCode[] keys)
    {
        Time.deltaTime = deltaTime;
        Input.keys = keys;
        var behaviours = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
        foreach (var b in behaviours.Where(b => !b.started))
        {
            b.started = true;
            Call(b, "Start");
        }
        foreach (var b in behaviours) Call(b, "Update");
        Contacts();
        if (nextScene != null) LoadScene(nextScene);
    }

    // Two colliders touch while their objects are less than 1 apart.
    static void Contacts()
    {
        var colliders = objects.Select(o => o.GetComponent<Collider>()).Where(c => c != null).ToList();
        for (int i = 0; i < colliders.Count; i++)
        {
            for (int j = i + 1; j < colliders.Count; j++)
            {
                Collider a = colliders[i], b = colliders[j];
                bool near = System.Numerics.Vector3.Distance(a.transform.position, b.transform.position) < 1;
                bool trigger = a.isTrigger || b.isTrigger;
                if (near && touching.Add((a, b)))
                {
                    if (trigger)
                    {
                        Send(a.gameObject, "OnTriggerEnter", b);
                        Send(b.gameObject, "OnTriggerEnter", a);
                    }
                    else
                    {
                        Send(a.gameObject, "OnCollisionEnter", new Collision(b.gameObject));
                        Send(b.gameObject, "OnCollisionEnter", new Collision(a.gameObject));
                    }
                }
                else if (!near && touching.Remove((a, b)) && trigger)
                {
                    Send(a.gameObject, "OnTriggerExit", b);
                    Send(b.gameObject, "OnTriggerExit", a);
                }
            }
        }
    }

    static void Send(GameObject o, string method, object arg)
    {
        foreach (var b in o.components.OfType<MonoBehaviour>().ToList()) Call(b, method, arg);
    }

    // Script methods are private, so they are found by name; a script's exception is logged.
    static void Call(MonoBehaviour b, string method, params object[] args)
    {
        try
        {
            b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, args);
        }
        catch (TargetInvocationException e)
        {
            Console.WriteLine(e.InnerException);
        }
    }
}

public static class Time
{
    public static float deltaTime { get; internal set; }
}

public enum KeyCode { Space, M, N }

public static class Input
{
    internal static KeyCode[] keys = new KeyCode[0];
    public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
    public static float GetAxis(string axis) => Engine.axes.GetValueOrDefault(axis);
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}
