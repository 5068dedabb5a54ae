/*
 * Moves this object to the pose of p1 or p2 when it enters a trigger tagged portal1 or portal2.
 */
using UnityEngine;

public class portals : MonoBehaviour {
	public Transform p1;
	public Transform p2;
	void OnTriggerEnter(Collider other){
		if (other.tag == "portal1") {
			transform.position = p1.position;
			transform.rotation = p1.rotation;
		}
		if (other.tag == "portal2") {
			transform.position = p2.position;
			transform.rotation = p2.rotation;
		}
	}
	void Update(){
	}
}
