/*
 * When this scene equals GameManager.levels, logs the pass, unlocks the next level and saves.
 */
using UnityEngine;

public class completelevel : MonoBehaviour {
	// Use this for initialization
	
	void Start () {
		if(Application.loadedLevel == GameManager.levels){
			GoogleAnalytics.Instance.LogScreen("Level " + Application.loadedLevel + " Passed");
			GameManager.levels += 1;
			GameManager.save();
		}
	}
}
