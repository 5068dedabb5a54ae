using UnityEngine;

public class enablecheck2 : MonoBehaviour {
	public GameObject gam;
	public GameObject cam2;
	public GameObject own;
	
	// Update is called once per frame
	void Update () {
		if (!gam.active & !cam2.active) {
			own.SetActive (true);
		} else {
			own.SetActive (false);
		}
	}
}
