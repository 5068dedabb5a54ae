/*
 * Handles a water crash. On enable it lowers the music, plays the boom clip and, after waitnext
 * seconds, resets the car, its wings, turbines, siren and active UI buttons, then swaps back from
 * Watero to Game.
 */
using UnityEngine;
using UnityEngine.UI;

public class zwaterb : MonoBehaviour {
	public AudioSource mus;
	public GameObject Game;
	public GameObject Watero;
	public float waitnext;
	public Transform positioncar;
	public GameObject car;
	public GameObject wings;
	public AudioClip booms;
	public AudioSource audi;
	public GameObject accl;
	public GameObject fly;
	public GameObject turbines;
	public GameObject siren;
	
	public GameObject sirenobj;
	
	void OnEnable () {
		mus.audio.volume = 0.2f;
		audi.PlayOneShot(booms);
		// Invoke finds respawn by name, so renaming that method stops the reset without a compile
		// error.
		Invoke("respawn", waitnext);
	}
	
	void respawn(){
		unaccel.uno();
		// changecolor runs only on buttons whose colour is exactly green.
		if(accl.GetComponent<Image>().color == Color.green){
			accl.GetComponent<green>().changecolor();
		}
		if(fly.GetComponent<Image>().color == Color.green){
			fly.GetComponent<green>().changecolor();
		}
		if(siren.GetComponent<Image>().color == Color.green){
			siren.GetComponent<green>().changecolor();
		}
		sirenobj.GetComponent<siren>().playings = false;
		
		turbines.GetComponent<turbines>().fire = false;
		turbines.GetComponent<turbines>().col = 0;
		car.transform.position = positioncar.position;
		car.transform.rotation = positioncar.rotation;
		car.GetComponent<Rigidbody>().velocity = car.GetComponent<Rigidbody>().velocity * 0;
		car.GetComponent<Rigidbody>().angularVelocity = car.GetComponent<Rigidbody>().angularVelocity * 0;
		wings.GetComponent<wingsanim>().open = false;
		// Size 0 is below minsize, so the closed wings snap to minsize on wingsanim's next Update.
		wings.GetComponent<wingsanim>().size = 0;
		wings.transform.localScale = new Vector3(wings.transform.localScale.x,wings.transform.localScale.y,0);
		Game.SetActive(true);
		Watero.SetActive(false);
		mus.volume = 0.35f;
	}
}
