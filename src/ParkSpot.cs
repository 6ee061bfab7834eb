using UnityEngine;

public class ParkSpot : MonoBehaviour
{
    // A vehicle standing in the spot completes the objective.
    protected virtual void OnTriggerStay(Collider other)
    {
        if (other.tag == "Car" && gameObject.activeSelf)
        {
            GameManager.instance.NextObjective();
        }
    }

    protected virtual void OnDrawGizmos()
    {
    }
}
