using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty scene, with the log captured.
public abstract class GameTest
{
    protected readonly StringWriter log = new StringWriter();

    protected GameTest()
    {
        PlayerLoop.Clear();
        Console.SetOut(log);
    }

    // As a scene loads it: the fields are set before Awake.
    protected static T Add<T>(Action<T> set = null) where T : Component, new()
    {
        GameObject go = new GameObject(typeof(T).Name);
        go.SetActive(false);
        T component = go.AddComponent<T>();
        set?.Invoke(component);
        go.SetActive(true);
        return component;
    }

    protected static void Frames(int count)
    {
        for (int i = 0; i < count; i++) PlayerLoop.Frame(0.1f);
    }
}
