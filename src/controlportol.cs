/*
 * Each frame enables p1 and p2 only while the car is within distact of pp1 and pp2 respectively;
 * at exactly distact a portal stays active.
 */
using UnityEngine;

public class controlportol : MonoBehaviour {
	public GameObject p1;
	public GameObject p2;
	public Transform pp1;
	public Transform pp2;
	public float distact;
	public float dist1;
	public float dist2;
	public Transform car;
	void Update () {
	
	
		dist1 = Vector3.Distance (car.position, pp1.transform.position);
		dist2 = Vector3.Distance (car.position, pp2.transform.position);

		if (dist1 > distact) {
			p1.SetActive(false);
		}
		else{
			p1.SetActive(true);
		}
		if (dist2 > distact) {
			p2.SetActive(false);
		}
		else{
			p2.SetActive(true);
		}
	}


}
