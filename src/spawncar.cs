/*
 * On first contact with a boom-tagged collider, replaces itself with the car prefab at its pose.
 */
using UnityEngine;

public class spawncar : MonoBehaviour {
	public GameObject car;
	
	private bool already;
	
	void OnTriggerEnter (Collider other){
		if(other.tag == "boom" && !already){
			Destroy(gameObject, 0);
			Instantiate(car, transform.position, transform.rotation);
			already = true;
		}
	}
}
