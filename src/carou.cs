/*
 * Moves the car's rigidbody from input axes. Update samples the wings flag and four axes, and
 * FixedUpdate applies them either as ground driving or as flight.
 */
using UnityEngine;

public class carou : MonoBehaviour {
	public bool isfly;
	public float speed;
	public float forward;
	public float right;
	public Rigidbody selfrigid;
	public float up;
	public float upspeed;
	public float yaw;
	public float pitch;
	public float constant;
	public bool moveforward ;
	// Use this for initialization
	void Awake () {
		selfrigid = transform.GetComponent<Rigidbody>();
	}
	void Update () {
		isfly = wingsanim.opened;
		forward = Input.GetAxis("yy");
		right = Input.GetAxis("xx");
		yaw = Input.GetAxis ("Vertical");
		pitch = -Input.GetAxis ("Horizontal");
	}
	void FixedUpdate () {
		if (!isfly) {
			driving ();
		} else {
			flying ();
		}
	}

	public void driving(){
		selfrigid.AddForce (transform.forward * (forward*speed ));
		// Overwrites the yaw rate directly with the turn input while keeping the current x and z
		// spin.
		selfrigid.angularVelocity = new Vector3 (selfrigid.angularVelocity.x, right, selfrigid.angularVelocity.z);

	}

	public void flying(){
		selfrigid.AddForce (transform.forward * (forward*speed));
		// Adds upward acceleration equal to gravity's magnitude, so only up gives net lift; with
		// up at 0 gravity is cancelled and height holds apart from other forces.
		selfrigid.AddForce (Vector3.up * Mathf.Abs(Physics.gravity.y) + Vector3.up*up,ForceMode.Acceleration);
		// Sets all three angular rates from input on each step, replacing any spin left over from
		// collisions.
		selfrigid.angularVelocity = new Vector3 (yaw, right, pitch);
	}
}
