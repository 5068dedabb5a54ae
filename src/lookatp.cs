/*
 * Turns toward the car each frame by lerping speed*deltaTime of the way, so the turn eases in
 * rather than snapping.
 */
using UnityEngine;

public class lookatp : MonoBehaviour {
	public Transform CarTransform;
	public float speed;
	// Update is called once per frame
	void Update () {
		Quaternion rotation = Quaternion.LookRotation(CarTransform.position - transform.position);
		transform.rotation = Quaternion.Lerp(transform.rotation, rotation, speed * Time.deltaTime);
	}
}
