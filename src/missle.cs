/*
 * A homing missile that moves forward at speedMove each frame and turns to face target while go is
 * set. If rocket.automissle is set at Awake, it switches to its own camera: it hides the GUI,
 * swaps the sky camera, hides the player car and aims at a marker above robercar. Each exit path
 * restores the main camera and GUI before destroying the missile. Hitting wings reports a win to
 * gamestate.
 */
using UnityEngine;
using System.Collections;

public class missle : MonoBehaviour {
	public GameObject target1;
	public float addup;
	public bool smoothmissle;
	public Camera camo;
	public RealSky sky;
	public Camera mycam;
	public Camera skycam;
	public GameObject camerarig;
	public GameObject gui;
	public Rigidbody carRigidbody;
	public GameObject checklook;
	public Transform target;
	public float speedMove;
	public float speedRotation;
	public float curspeed;
	public float speedaddcurspeed;
	public float waitAfterStart;
	public GameObject sparcle;
	public float automaticSparcle;
	public bool go;
	public Rigidbody rigid;
	public bool autospeed;
	public float speedadd;
	public float defaultspeed;
	public bool explosived;
	void Awake(){
		// Read once at Awake, so later changes to rocket.automissle do not affect a missile
		// already spawned.
		smoothmissle = rocket.automissle;
		if (smoothmissle) {
			defaultspeed *= 10;
			speedadd *= 8;
			gui = GameObject.Find("GAME").transform.Find("GUI").gameObject;
			skycam = GameObject.Find("SkyboxCamera").GetComponent<Camera>();
			camo = GameObject.Find("Main Camera").GetComponent<Camera>();
			sky = GameObject.Find("SkyBox").GetComponent<RealSky>();
			skycam.fieldOfView = mycam.fieldOfView;
			// Moves the GUI far off-screen instead of disabling it; the exit paths put it back at
			// the origin.
			gui.transform.localPosition = new Vector3 (0, 5555, 0);
			
			camerarig.SetActive (true);
			
			camerarig.transform.parent = null;
			
			mycam.enabled = true;
			
			// Puts the missile camera in slot 1 of the sky's camera list; the exit paths put camo
			// back in that slot.
			sky.cameras[1] = mycam;
			camo.enabled = false;

		}
		// The car rigidbody comes from whichever of _Car or _FlyCar exists, the names car_fly
		// assigns; if both exist, _FlyCar is used because it is checked second.
		if (GameObject.Find ("_Car")) {
			carRigidbody = GameObject.Find ("_Car").GetComponent<Rigidbody> ();
		} 
		if (GameObject.Find ("_FlyCar")) {
			carRigidbody = GameObject.Find ("_FlyCar").GetComponent<Rigidbody> ();
		} 
		target = GameObject.Find ("robercar").transform;
		rigid = GetComponent<Rigidbody> ();
		if (smoothmissle) {
			// The aim point is a new child of robercar raised by addup, so it moves with the
			// target and sits above its pivot.
			target1 = new GameObject ("TARGET NEW");
			target1.transform.parent = target.transform;
			target1.transform.position = new Vector3 (target.position.x, target.position.y + addup, target.position.z);
			target1.transform.rotation = target.transform.rotation;
			target = target1.transform;
			
			// The car stays hidden during guided flight; Update reactivates it when the target
			// goes inactive, and a non-wings hit reactivates it too.
			carRigidbody.gameObject.SetActive (false);
		}
	}

	void Start(){
		if (smoothmissle) {
			// Guided missiles home from the first frame; unguided ones keep go as set in the
			// inspector and are removed after automaticSparcle seconds.
			go = true;
		}
		if (!smoothmissle) {
			StartCoroutine (autoDestroy ());
		}
	}
	public IEnumerator waitgo(){
		yield return new WaitForSeconds(waitAfterStart);		
		go = true;		
	}


	public IEnumerator autoDestroy(){
		// This is the lifetime limit: after automaticSparcle seconds it spawns the sparcle effect
		// and destroys the missile.
		yield return new WaitForSeconds(automaticSparcle);
			Instantiate(sparcle , transform.position , transform.rotation); 
			if(smoothmissle){
				sky.cameras[1] = camo;
				mycam.enabled = false;
				skycam.fieldOfView = camo.fieldOfView;
			
				camo.enabled = true;
			
				Destroy(camerarig);
				gui.transform.localPosition = new Vector3 (0, 0, 0);
			}

			Destroy(gameObject);

	}
	void Update () {
		// Once the target object reports inactive, the missile ends: it spawns the effect,
		// restores the camera in guided mode and destroys itself.
		if (!target.gameObject.active) {
			Instantiate(sparcle , transform.position , transform.rotation);
			if(smoothmissle){
				sky.cameras[1] = camo;
				mycam.enabled = false;
				skycam.fieldOfView = camo.fieldOfView;
				camo.enabled = true;
				Destroy(camerarig);
				gui.transform.localPosition = new Vector3 (0, 0, 0);
				carRigidbody.gameObject.SetActive (true);
			}
			Destroy(gameObject);
		}
		if (autospeed) {
			if (!smoothmissle) {
				// Unguided speed is car speed times speedadd, never below defaultspeed; car speed
				// 20, speedadd 2 and defaultspeed 30 give 40, while car speed 10 gives 30.
				if ((carRigidbody.velocity.magnitude)*speedadd < defaultspeed) {
					speedMove = defaultspeed;
				} else {
					speedMove = carRigidbody.velocity.magnitude*speedadd;
				}
			} else {
				// Guided missiles use a fixed speed of 100 units per second.
				speedMove = 100;
			}
		}
		if (go) {
			transform.LookAt (target);

		}
		
		// Moves the transform directly rather than through the rigidbody, scaled by frame time.
		transform.position += transform.forward * Time.deltaTime * speedMove;
		

	}
	void OnTriggerEnter(Collider other){

				// Only explosive missiles react, and triggers tagged boom, waypoint, cls or opn
				// are passed through.
				if (explosived && other.tag != "boom" & other.tag != "waypoint" & other.tag != "cls" & other.tag != "opn") {
						if (smoothmissle) {
								// A guided hit on anything but wings restores the main camera, the
								// GUI and the car.
								if (other.tag != "wings") {
										sky.cameras [1] = camo;
										mycam.enabled = false;
										skycam.fieldOfView = camo.fieldOfView;
										camo.enabled = true;
					
										Destroy (camerarig);
										gui.transform.localPosition = new Vector3 (0, 0, 0);

										carRigidbody.gameObject.SetActive (true);

								}
						}

						if (other.tag == "wings") {
								if (smoothmissle) {
										// On a wings hit, the missile camera takes over audio and
										// is detached so it is not destroyed with the missile; the
										// hit object's fourth ancestor is also unparented.
										mycam.GetComponent<AudioListener> ().enabled = true;
										camo.GetComponent<AudioListener> ().enabled = false;
										mycam.transform.parent = null;
										other.transform.parent.parent.parent.parent = null;
								}
				
								// The win screen follows half a second later through win1.
								GameObject.Find ("LevelControl").GetComponent<gamestate> ().win1 ();
						}

						Instantiate (sparcle, transform.position, transform.rotation); 
		
						Destroy (gameObject);
				}
		}
}
