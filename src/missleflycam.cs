using UnityEngine;

/// <summary>
/// Each physics step, moves the camera toward a point distance behind and up above the missile and
/// turns it toward the missile, easing both by lerp so it trails smoothly.
/// </summary>
public class missleflycam : MonoBehaviour {
	public Transform MissleTransform;
	public Rigidbody rigid;
	public float speed ;
	public float distance;
	public float up;
	void Awake(){
		rigid = GetComponent<Rigidbody>();
	}
	void FixedUpdate () {
		Quaternion rotation = Quaternion.LookRotation(MissleTransform.position - transform.position);
	
		rigid.MovePosition (Vector3.Lerp (transform.position, MissleTransform.position - MissleTransform.forward * distance + MissleTransform.up  * up, speed * Time.deltaTime));
		// Rotation eases at a fixed rate of 2 per second, independent of speed.
		rigid.MoveRotation (Quaternion.Lerp (transform.rotation, rotation, 2 * Time.deltaTime));
	}
}
