/*
 * Copies the target's rotation every frame, leaving position alone.
 */
using UnityEngine;

public class copyrotation : MonoBehaviour {
	public Transform target;
	
	void Update () {
		transform.rotation = target.rotation;
	}
}
