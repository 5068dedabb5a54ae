/*
 * Shows bounceS in place of normalS for waits seconds after boom is called, and Update swaps them
 * back once the timer runs out.
 */
using UnityEngine;

public class checkbounce : MonoBehaviour {
	// Use this for initialization
	public GameObject normalS;
	public GameObject bounceS;
	public bool bounc;
	public float retime;
	public float waits ;


	void Start () {
	
	}
	public void boom(){
		// Further calls are ignored while a bounce is running, so the timer is not restarted.
		if(!bounc){
			retime = 0;
			bounc = true;
			normalS.SetActive(false);
			bounceS.SetActive(true);
		}
	}
	void Update () {
		if(bounc){
			if(retime < waits){
				retime += Time.deltaTime;
			}
			else{
				bounc = false;
				normalS.SetActive(true);
				bounceS.SetActive(false);
			}
		}
	}
}
