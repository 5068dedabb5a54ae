using UnityEngine;
using System.Collections;

/// <summary>
/// After a delay of ti seconds, narrows the camera's field of view by speed degrees per second
/// until it is no longer above minfield.
/// </summary>
public class fielofviewanim : MonoBehaviour {
	public float speed = 3;
	public float ti;
	public float minfield = 4;
	public float min;
	public float max;
	public bool gogo;
	public bool stoptime;
	// Use this for initialization
	void Start () {

		StartCoroutine (go ());
	}
	
	public IEnumerator go(){
		yield return new WaitForSeconds(ti);		
		gogo = true;		
	}

	// Update is called once per frame
	void Update () {
		if (gogo) {
			// The check runs before the subtraction, so the final step can take the field of view
			// slightly below minfield.
			if(GetComponent<Camera> ().fieldOfView > minfield)
				GetComponent<Camera> ().fieldOfView -= Time.deltaTime* speed;
		}
	}
}
