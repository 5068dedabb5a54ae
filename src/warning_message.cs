/*
 * Each frame, measures the distance from this object to the car and shows the warning beyond
 * maxdistance. Beyond btoomdistance, it turns off Game and turns on btoom.
 */
using UnityEngine;

public class warning_message : MonoBehaviour {
	public float distance;
	public float maxdistance;
	public float btoomdistance;
	public Transform car;

	public GameObject warning;
	public GameObject Game;
	public GameObject btoom;
	
	void Start () {
		
	}

/*
	  ______ _    _ _   _  _____ _______ _____ ____  _   _  _____ 
	 |  ____| |  | | \ | |/ ____|__   __|_   _/ __ \| \ | |/ ____|
	 | |__  | |  | |  \| | |       | |    | || |  | |  \| | (___  
	 |  __| | |  | | . ` | |       | |    | || |  | | . ` |\___ \ 
	 | |    | |__| | |\  | |____   | |   _| || |__| | |\  |____) |
	 |_|     \____/|_| \_|\_____|  |_|  |_____\____/|_| \_|_____/ 
	                                                       
*/

	void Update () {
		distance = Vector3.Distance(transform.position, car.position);
		if(distance > maxdistance) {
			warning.SetActive(true);
		}
		else
		{
			warning.SetActive(false);
		}
		// Checked separately from the warning, so with maxdistance 100 and btoomdistance 150, a
		// distance of 120 only shows the warning.
		if(distance > btoomdistance) {
			Game.SetActive(false);
			btoom.SetActive(true);
		}
	}
}
