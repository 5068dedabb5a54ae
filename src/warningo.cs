/*
 * Every repic seconds, plays the clip once and flips the warn object's visibility, so the warning
 * blinks with a sound on each flip.
 */
using UnityEngine;

public class warningo : MonoBehaviour {
	public AudioClip clip;
	public AudioSource audi;
	public GameObject warn;
	public float pic;
	public float repic;
	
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
		if(pic < repic){
			pic += Time.deltaTime;
		}
		else
		{
			audi.PlayOneShot(clip);
			if(!warn.active){
				warn.SetActive(true);
			}
			else
			{
				warn.SetActive(false);
			}
			// Restarting from zero means that with repic 0.5 the object toggles about twice a
			// second.
			pic = 0;
		}
	}
}
