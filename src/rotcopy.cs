/*
 * Every frame, copies cam's rotation onto this object.
 */
using UnityEngine;

public class rotcopy : MonoBehaviour {
	public Transform cam;
	
	void Update () {
		transform.rotation = cam.rotation;
	}
}
