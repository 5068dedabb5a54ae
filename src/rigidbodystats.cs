/*
 * Mirrors the rigidbody's velocities each frame and, in physics steps, pushes it forward and
 * optionally upward.
 */
using UnityEngine;

public class rigidbodystats : MonoBehaviour {
	public Vector3 velocity;
	public Vector3 angular;
	public Rigidbody selfrigidbody;
	public float speedup;
	public float speedforward;
	public bool moveup;
	
	void Update () {
		velocity = selfrigidbody.velocity;
		angular = selfrigidbody.angularVelocity;
	}
	
	void FixedUpdate () {
		// An upward acceleration equal to gravity's size cancels it, leaving speedup as the net
		// climb.
		if(moveup)
		selfrigidbody.AddForce(Vector3.up*Mathf.Abs(Physics.gravity.y)+Vector3.up*speedup, ForceMode.Acceleration);
		selfrigidbody.AddForce(transform.forward*speedforward);
	}
}
