using UnityEngine;

/// <summary>
/// Aims a tracker at the target and keeps a lock or unlock state in this object's name, which
/// drives CameraFly.locked and switches between the capture marker and the arrow and distance text.
/// Awake removes the component unless own is set.
/// </summary>
public class lookatyo : MonoBehaviour {
	// Use this for initialization
	public Transform target;
	public Transform targetnull;
	public float speed;
	public Renderer car;
	public float distance ;
	public float mindistance;
	public bool own ;
	public bool can;
	public GameObject cam;
	public bool vis;
	public GameObject arrow;
	public GameObject disttext;
	public GameObject capturetarger;
	public static float constant;
	public float variabl;
	public bool started;
	public float waits;
	public bool end;
	void Awake () {
		// Replaces any inspector value for mindistance.
		mindistance = 112.5f;
		if (!own) {
			Destroy (this);
		}
	}
	
	// Update is called once per frame
	void Update () {
		

		// A static ratio shared by every instance, so the last instance to update sets it; a
		// distance of 56.25 gives 0.5.
		constant = distance / mindistance;
		if (!own) {
			if(can == true){
				started = true;
				transform.LookAt (target);
			}
			else{
					end = false;
				started = false;
				Quaternion rotation = Quaternion.LookRotation(targetnull.position - transform.position);
				transform.rotation = Quaternion.Slerp(transform.rotation, rotation, speed * Time.deltaTime);
			}
		} else {
			distance = Vector3.Distance (transform.position, target.position);

			// Inside range, the tracker faces the target and locks only while the car's renderer
			// is visible to some camera.
			if (distance < mindistance) {
				transform.LookAt (target);
				vis = car.renderer.isVisible;
				if (car.renderer.isVisible == true) {
					transform.gameObject.name = "lock";
				} else {
					transform.gameObject.name = "unlock";
				}
			}

			// Unlock happens only beyond mindistance + variabl, and between the two bounds the
			// previous state is kept; with variabl 10, a lock cannot be gained past 112.5 but
			// holds up to 122.5.
			if (distance > mindistance + variabl) {
				transform.gameObject.name = "unlock";
			}
		}
	

		// The name state is applied every frame; any other name leaves CameraFly and the UI as
		// they are.
		if (own) {
			if (transform.gameObject.name == "unlock") {
				CameraFly.locked = false;
				capturetarger.SetActive(false);
			arrow.SetActive (true);
			disttext.SetActive (true);
			}
		
			if (transform.gameObject.name == "lock") {
				CameraFly.locked = true;
				capturetarger.SetActive(true);
			arrow.SetActive (false);
			disttext.SetActive (false);
			}
		}
	}
}
