/*
 * Spawns a trailer at the spawn point, hinges it to this object and stores it on the CarPlayer
 * component.
 */
using UnityEngine;

public class TrailerSpawner : MonoBehaviour {
    public Transform spawnPoint;
    public GameObject trailer;

    public void SpawnTrailer() {
        GameObject spawnedTrailer=(GameObject) Instantiate(trailer, spawnPoint.position, this.transform.rotation);
       HingeJoint hinge= GetComponent<HingeJoint>();
        hinge.connectedBody = spawnedTrailer.GetComponent<Rigidbody>();
        // The connected anchor is in the trailer's local space, so the world spawn position is
        // converted into it.
        hinge.connectedAnchor = spawnedTrailer.transform.InverseTransformPoint(spawnPoint.position);
		GetComponent<CarPlayer>().trailer=spawnedTrailer;
    }
}
