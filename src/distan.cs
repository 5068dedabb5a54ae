/*
 * Shows the car-to-target distance each frame in whole metres, so 12.6 is shown as 13m.
 */
using UnityEngine;
using UnityEngine.UI;

public class distan : MonoBehaviour {
	public Transform car;
	public Transform target;
	public float distance;
	// Update is called once per frame
	void Update () {
		distance = Vector3.Distance (car.position, target.position);
		GetComponent<Text>().text = "" + distance.ToString("f0") + "m";
	}
}
