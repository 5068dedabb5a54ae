/*
 * Every frame sets the rigidbody's velocity to speed along x, zeroing y and z.
 */
using UnityEngine;

public class addforce : MonoBehaviour
{
	public float speed;
	public Rigidbody rigid;
	void Update ()
	{
		rigid.velocity = new Vector3 (speed, 0, 0);
	}
}
