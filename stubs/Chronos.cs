// Stand-in for the Chronos time-control package, which is not served here: clocks and recorders.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Chronos;

public class GlobalClock
{
    public float localTimeScale = 1;
}

public class Timekeeper
{
    public static readonly Timekeeper instance = new Timekeeper();
    readonly Dictionary<string, GlobalClock> clocks = new();

    public GlobalClock Clock(string key)
    {
        clocks.TryAdd(key, new GlobalClock());
        return clocks[key];
    }
}

// Snapshots every interval; rewound, lerps back through them to the oldest.
public abstract class Recorder<TSnapshot> : MonoBehaviour
{
    const float interval = 0.5f;
    float time;
    readonly List<(float time, TSnapshot snapshot)> snapshots = new();

    protected virtual void Awake()
    {
        snapshots.Add((0, CopySnapshot()));
    }

    void Update()
    {
        float scale = Timekeeper.instance.Clock("Root").localTimeScale;
        time = Math.Max(time + Time.deltaTime * scale, 0);
        int n = snapshots.Count - 1;
        if (scale > 0 && time >= snapshots[n].time + interval) snapshots.Add((time, CopySnapshot()));
        if (scale >= 0) return;
        for (; n > 0 && snapshots[n - 1].time >= time; n--) snapshots.RemoveAt(n);
        var (from, to) = (snapshots[Math.Max(n - 1, 0)], snapshots[n]);
        ApplySnapshot(n == 0 ? to.snapshot : LerpSnapshots(from.snapshot, to.snapshot, (time - from.time) / (to.time - from.time)));
    }

    protected abstract TSnapshot CopySnapshot();
    protected abstract void ApplySnapshot(TSnapshot snapshot);
    protected abstract TSnapshot LerpSnapshots(TSnapshot from, TSnapshot to, float t);
}
