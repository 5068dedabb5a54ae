/*
 * Activates one car from the array, chosen by the loaded scene index and repeating every five
 * scenes; scene 7 selects car[1] and scene 13 selects car[2].
 */
using UnityEngine;

public class carconteiner : MonoBehaviour {
	public GameObject[] car;
	// Use this for initialization
	void Awake () {
		if(Application.loadedLevel < 6){
			car[Application.loadedLevel-1].SetActive(true);
		}
		if(Application.loadedLevel > 5 & Application.loadedLevel < 11){
			car[Application.loadedLevel-6].SetActive(true);
		}
		if(Application.loadedLevel > 10 & Application.loadedLevel < 16){
			car[Application.loadedLevel-11].SetActive(true);
		}
		if(Application.loadedLevel > 15)
		{
			car[Application.loadedLevel-16].SetActive(true);
		}
	}
}
