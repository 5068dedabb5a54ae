/*
 * Each time it is enabled, snaps to cop's pose and, if velocit is set, either copies cop's
 * rigidbody velocity or, when cop is named robercar, pushes forward with a force of 1500.
 */
using UnityEngine;

public class copypos : MonoBehaviour {
	public Transform cop ;
	public bool velocit ;
	// Use this for initialization
	void OnEnable () {
		transform.position = cop.position;
		transform.rotation = cop.rotation;
		if (velocit) {
			if(cop.gameObject.name != "robercar"){
				gameObject.GetComponent<Rigidbody>().velocity = cop.gameObject.GetComponent<Rigidbody>().velocity;
			}
			if(cop.gameObject.name == "robercar"){
				gameObject.GetComponent<Rigidbody>().AddForce(transform.forward * 1500);
			}

		}

	}
}
