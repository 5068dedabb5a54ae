/*
 * Toggles a two-light siren. While it plays, the two ranges swing in opposite directions between
 * sirenmin and sirenmax at speed units per second, with audio at volummax and optional flare
 * lights following the ranges.
 */
using UnityEngine;

public class siren : MonoBehaviour {
	public GameObject locke;
	public Light siren1;
	public Light siren2;
	
	public AudioSource audi;
	
	public float speed;
	public float sirenmax;
	public float sirenmin;
	public float sir1;
	public float sir2;
	public bool isblue;
	public bool playings;
	public float volummax;
	public bool useflare;
	public Light ss1;
	public Light ss2;
	
	public void playsiren() {
		if(!playings){
			playings = true;
		}
		else
		{
			playings = false;
		}
	}
	
	void Update () {
		if(playings) {
			if(useflare){
				ss1.intensity = sir1-0.8f;
				ss2.intensity = sir2-0.8f;
			}
			else
			{
				ss1.intensity = 0;
				ss2.intensity = 0;
			}
			audi.volume = volummax;
			siren1.range = sir1;
			siren2.range = sir2;
			// isblue picks the direction and flips only when sir1 reaches sirenmax or sirenmin, so
			// sir2 follows sir1's timing.
			if(isblue) {
				if(sir2 > sirenmin){
				sir2 -= Time.deltaTime*speed;
				}
				if(sir1 < sirenmax){
				sir1 += Time.deltaTime*speed;
				}
				else{
					isblue = false;
				}
			}
			else
			{
				if(sir2 < sirenmax){
				sir2 += Time.deltaTime*speed;
				}
				if(sir1 > sirenmin){
				sir1 -= Time.deltaTime*speed;
				}
				else{
					isblue = true;
				}
			}
		}
		else
		{
			siren1.range = 0;
			siren2.range = 0;
			audi.volume = 0;
			// Resetting the ranges makes every restart begin from the same phase.
			sir1 = 1.4f;
			sir2 = 0.84f;
			ss1.intensity = 0;
			ss2.intensity = 0;
		}
	}
}
