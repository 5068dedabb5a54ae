/*
 * Tags this object boom at start, which spawncar checks for. On entering a trigger tagged water,
 * it activates the unwater object and deactivates Game.
 */
using UnityEngine;

public class watercheck : MonoBehaviour {
	public GameObject unwater;
	public GameObject Game;

	
	/// <summary>
	/// The tag is assigned at runtime, so spawncar triggers react to this object whatever its scene
	/// tag is.
	/// </summary>
	void Start () {
		gameObject.tag = "boom";
	}

/*
	  ______ _    _ _   _  _____ _______ _____ ____  _   _  _____ 
	 |  ____| |  | | \ | |/ ____|__   __|_   _/ __ \| \ | |/ ____|
	 | |__  | |  | |  \| | |       | |    | || |  | |  \| | (___  
	 |  __| | |  | | . ` | |       | |    | || |  | | . ` |\___ \ 
	 | |    | |__| | |\  | |____   | |   _| || |__| | |\  |____) |
	 |_|     \____/|_| \_|\_____|  |_|  |_____\____/|_| \_|_____/ 
	                                                       
*/

	void OnTriggerEnter (Collider other) {
		if(other.tag == "water"){
			unwater.SetActive(true);
			Game.SetActive(false);
		}
	}
}
