/*
 * Holds a trailer's physics body, its damage settings and its parking references, and on request
 * hands its linked trailer bodies over to physics.
 */
using UnityEngine;
using System.Collections.Generic;
public class Trailer : MonoBehaviour {
    public Rigidbody myRigidBody;
    public float Health;
    public float DamagePerHit;
    public Transform ParkingSpotLocation;
    public GameObject TruckCollider;
    public GameObject[] TruckColliders;
    public List<Rigidbody> multipleRigidBodies = new List<Rigidbody>();
void OnEnable(){
// Uses this object's own Rigidbody only when none was assigned in the Inspector.
if(myRigidBody==null){
myRigidBody=GetComponent<Rigidbody>();
}
}
public void EnableConnectedTrailers(){
	foreach(Rigidbody body in multipleRigidBodies){
	// With kinematic off and gravity on, each listed body moves under collisions, joints and
	// gravity.
	body.isKinematic=false;
	body.useGravity=true;
	}
	}
}
