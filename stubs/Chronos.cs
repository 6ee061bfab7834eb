// Stand-in for the Chronos time-control package, which is not served here: the root clock and the
// recorder that src/ calls, run on the engine's frames.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Chronos
{
    public class GlobalClock
    {
        public float localTimeScale = 1;
    }

    public class Timekeeper
    {
        public static readonly Timekeeper instance = new Timekeeper();
        readonly Dictionary<string, GlobalClock> clocks = new Dictionary<string, GlobalClock>();

        public GlobalClock Clock(string key)
        {
            if (!clocks.ContainsKey(key)) clocks[key] = new GlobalClock();
            return clocks[key];
        }
    }

    // Forward, keeps a snapshot every interval; backward, steps back through them, lerping between
    // the two around the rewound time, drops those it passes and stops at the oldest.
    public abstract class Recorder<TSnapshot> : MonoBehaviour
    {
        const float interval = 0.5f;
        float time;
        readonly List<float> times = new List<float>();
        readonly List<TSnapshot> snapshots = new List<TSnapshot>();

        protected virtual void Awake()
        {
            Record();
        }

        void Record()
        {
            times.Add(time);
            snapshots.Add(CopySnapshot());
        }

        void Update()
        {
            float scale = Timekeeper.instance.Clock("Root").localTimeScale;
            time = Math.Max(time + Time.deltaTime * scale, times[0]);
            int n = times.Count - 1;
            if (scale > 0 && time >= times[n] + interval) Record();
            if (scale >= 0) return;
            for (; n > 0 && times[n - 1] >= time; n--)
            {
                times.RemoveAt(n);
                snapshots.RemoveAt(n);
            }
            ApplySnapshot(n == 0 ? snapshots[0] : LerpSnapshots(snapshots[n - 1], snapshots[n], (time - times[n - 1]) / (times[n] - times[n - 1])));
        }

        protected abstract TSnapshot CopySnapshot();
        protected abstract void ApplySnapshot(TSnapshot snapshot);
        protected abstract TSnapshot LerpSnapshots(TSnapshot from, TSnapshot to, float t);
    }
}
