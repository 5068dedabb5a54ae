/*
 * Counts down from 3 each time it is enabled and shows the remaining seconds rounded, so 2.4 shows
 * as 2.
 */
using UnityEngine;
using UnityEngine.UI;

public class respawntime : MonoBehaviour {
	public float resptime;
	void OnEnable(){
		resptime = 3;
	}
	
	void Update () {
		resptime -= Time.deltaTime;
		GetComponent<Text>().text = "Respawning: " + resptime.ToString("f0");
	}
}
