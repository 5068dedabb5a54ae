/*
 * Detaches from its parent at Awake and destroys itself once that former parent is destroyed.
 */
using UnityEngine;

public class parentnull : MonoBehaviour {
	public GameObject missle;
	void Awake(){
		missle = transform.parent.gameObject;
		transform.parent = null;
	}
	void Update () {
		if (missle == null) {
			Destroy (gameObject);
		}
	}
}
