using UnityEngine;

public class speedrigid : MonoBehaviour {
	public float speed;
	
	public Rigidbody rigid;
	
	void Awake () {
		transform.Find("Wings").GetComponent<wingsanim>().car = true;
	}
	
	// Update is called once per frame
	void Update () {
		speed = rigid.velocity.magnitude;
	}
}
