/*
 * Holds an Inspector-editable list of named truck objects.
 */
using UnityEngine;

public class TruckController : MonoBehaviour {
	[System.Serializable]
	public class Trucks{
		public string name;
public GameObject vehicle;
	}
	public Trucks[] trucks;


	void Start () {
	}

	void ShopState(){
	}

	void GameState(){
	}
}
