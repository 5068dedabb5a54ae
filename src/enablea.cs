/*
 * Sets the playings flag on the sibling siren; Start turns it on.
 */
using UnityEngine;

public class enablea : MonoBehaviour {
	// Use this for initialization
	void Start () {
		on ();
	}
	public void on(){
		GetComponent<siren>().playings = true;
	}
	public void off(){
		GetComponent<siren>().playings = false;
	}
}
