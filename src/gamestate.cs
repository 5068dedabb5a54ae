using UnityEngine;
using System.Collections;

/// <summary>
/// Switches the level's screens. Awake restores normal time and prepares the UI, and each outcome
/// method hides the game screen and shows one result screen.
/// </summary>
public class gamestate : MonoBehaviour {
	public GameObject gamescreen;
	public GameObject winscreen;
	public GameObject unwater;
	public GameObject refuel;
	public GameObject bigbang;
	// Use this for initialization
	void Awake () {
		Time.timeScale = 1;
		winscreen.transform.Find("AnimationContainer").gameObject.SetActive(false);
		gamescreen.transform.Find("GAME").gameObject.AddComponent<checkrockets>();
	}
	
	/// <summary>
	/// Lets win1 delay win by half a second of scaled time.
	/// </summary>
	public IEnumerator winso(){
		yield return new WaitForSeconds(0.5f);		
		win();
	}
	public void win1(){
		StartCoroutine (winso ());
	}

	public void win(){
		GameObject.Find("SkyBox").transform.parent = null;
		GameObject.Find("Main Camera").transform.parent = null;
		GameObject.Find("Main Camera").transform.Find("arrow_pointer").gameObject.SetActive(false);
		gamescreen.SetActive(false);
		winscreen.SetActive(true);
		GameObject.Find("back").GetComponent<GUITexture>().color = colora.c1;
		// Time is frozen last, after the win screen and background colour are set, so anything
		// that runs on scaled time stops behind the screen.
		Time.timeScale = 0;
	}

	public void bang(){
		gamescreen.SetActive(false);

		bigbang.SetActive(true);
	}
	public void water()
	{
		gamescreen.SetActive(false);
				unwater.SetActive(true);

	}

	
	public void fuel()
	{
		gamescreen.SetActive(false);
		refuel.SetActive(true);
	}



}
