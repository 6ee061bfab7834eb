/*
 * Lets Chronos record and rewind the time on this object's TimerUI. Snapshots copy timer.time,
 * rewinding writes it back, and times between snapshots are interpolated linearly.
 */
using UnityEngine;
using Chronos;

public class TimerRecorder : Recorder<TimerRecorder.Snapshot>
{
    public struct Snapshot
    {
        public float time;
    }

    private TimerUI timer;

    protected override void Awake()
    {
        // Needs a TimerUI on the same GameObject, since the snapshot methods read and write it.
        timer = GetComponent<TimerUI>();
        base.Awake();
    }


    protected override Snapshot CopySnapshot()
    {
        return new Snapshot()
        {
            time = timer.time
        };
    }


    protected override void ApplySnapshot(Snapshot snapshot)
    {
        timer.time = snapshot.time;
    }


    protected override Snapshot LerpSnapshots(Snapshot from, Snapshot to, float t)
    {
        return new Snapshot()
        {
            time = Mathf.Lerp(from.time, to.time, t)
        };
    }
}
