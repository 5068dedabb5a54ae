/*
 * Each frame copies wingsanim.opened into fly and Joystick.fly, and renames the car _FlyCar or
 * _Car, the names missle searches for; drag is reset only on the ground branch.
 */
using UnityEngine;

public class car_fly : MonoBehaviour {
	public bool fly;
	public bool grounded ;
	public float distToGround;
	// Update is called once per frame
	void Update () {
		fly = wingsanim.opened;
		if (fly == true) {
			transform.gameObject.name = "_FlyCar";
		}
		else {
			transform.gameObject.name = "_Car";
			rigidbody.drag = 0.02f;
			rigidbody.angularDrag = 0.05f;
		}
		Joystick.fly = wingsanim.opened;
	}
}
