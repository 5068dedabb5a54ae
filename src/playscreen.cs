/*
 * Restores normal time and registers this object as GameManager's play screen, or registers
 * loadscreen as its loading screen.
 */
using UnityEngine;

public class playscreen : MonoBehaviour {
	public bool loading;
	public GameObject loadscreen;
	// Use this for initialization
	void Start () {
		Time.timeScale = 1;
		if (!this.loading) {
			GameManager.playscreen = gameObject;
		} else {
			GameManager.loadingsreen = loadscreen;
		}
	}
}
