/*
 * Each physics step sets angular velocity from target's up and right axes.
 */
using UnityEngine;

public class rotatapotata : MonoBehaviour {
	public float up;
	public float right;
	public Transform target;
	
	void FixedUpdate () {
		rigidbody.angularVelocity = target.up*right + target.right * up;
	}
}
