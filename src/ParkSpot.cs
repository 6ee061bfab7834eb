using UnityEngine;

public class ParkSpot : MonoBehaviour
{
    /// <summary>
    /// A vehicle standing in the spot completes the objective.
    /// </summary>
    protected virtual void OnTriggerStay(Collider other)
    {
        if (other.tag == "Car")
        {
            GameManager.instance.NextObjective();
        }
    }

    protected virtual void OnDrawGizmos()
    {
    }
}
