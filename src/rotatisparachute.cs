/*
 * At start, copies the rotation of one randomly chosen transform from r.
 */
using UnityEngine;

public class rotatisparachute : MonoBehaviour {
	public Transform[] r;
	
	void Start () {
		transform.rotation = r[Random.Range(0, r.Length)].rotation;
	}
}
