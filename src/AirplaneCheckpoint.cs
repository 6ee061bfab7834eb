/*
 * Checkpoint that advances the objective when an Airplane-tagged collider enters, optionally
 * turning to face away from the main camera.
 */
using UnityEngine;

public class AirplaneCheckpoint : ParkSpot
{
    public bool rotateToPlane;

    /// <summary>
    /// Empty overrides disable the base park-spot trigger and gizmo behaviour.
    /// </summary>
    protected override void OnTriggerStay(Collider other)
    {
    }

    protected override void OnDrawGizmos()
    {
    }

    protected virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Airplane" && gameObject.activeSelf)
        {
            GameManager.instance.NextObjective();
        }
    }

    protected virtual void Update()
    {
        if (rotateToPlane)
        {
            transform.rotation = Quaternion.LookRotation(transform.position - Camera.main.transform.position);
        }
    }
}
