/*
 * Opens or closes this object's wings on entering triggers tagged opn or cls.
 */
using UnityEngine;

public class wingsopen : MonoBehaviour {
	
	void OnTriggerEnter(Collider trig){
		if(trig.tag == "opn"){
			GetComponent<wingsanim>().open = true;
		}
		if(trig.tag == "cls"){
			GetComponent<wingsanim>().open = false;
		}
	}
}
