/*
 * Lets Chronos record and rewind the player's health, which lives on GameManager.instance rather
 * than on this object. Each snapshot copies that value, rewinding writes it back, and moments
 * between snapshots are blended linearly.
 */
using UnityEngine;
using Chronos;

public class CarRecorder : Recorder<CarRecorder.Snapshot>
{
    public struct Snapshot
    {
        public float health;
    }

    private CarPlayer carPlayer;


    protected override void Awake()
    {
        carPlayer = GetComponent<CarPlayer>();
        base.Awake();
    }


    protected override Snapshot CopySnapshot()
    {
        return new Snapshot()
        {
            health = GameManager.instance.health
        };
    }


    protected override void ApplySnapshot(Snapshot snapshot)
    {
        GameManager.instance.health = snapshot.health;
    }


    /// <summary>
    /// With from.health 3, to.health 1 and t 0.25, Mathf.Lerp gives 3 + (1 - 3) × 0.25 = 2.5.
    /// </summary>
    protected override Snapshot LerpSnapshots(Snapshot from, Snapshot to, float t)
    {
        return new Snapshot()
        {
            health = Mathf.Lerp(from.health, to.health, t)
        };
    }
}
