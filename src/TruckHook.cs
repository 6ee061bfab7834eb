/*
 * Watches trigger contacts and checks whether the entering object carries a Trailer component.
 */
using UnityEngine;

public class TruckHook : MonoBehaviour {

	public GameObject parent;
	void OnTriggerEnter(Collider other){
		if(other.gameObject.GetComponent<Trailer>()){

		}
	}

}
