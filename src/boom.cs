/*
 * Forwards trigger contacts with objects tagged wall to the checkbounce component on own, starting
 * its bounce swap.
 */
using UnityEngine;

public class boom : MonoBehaviour {
	public GameObject own;
	void OnTriggerEnter(Collider other){
		if(other.tag == "wall"){
			own.GetComponent<checkbounce>().boom();
		}
	}
}
