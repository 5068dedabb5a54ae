using UnityEngine;

public class enablecheck : MonoBehaviour {
	public GameObject gam;
	public GameObject siren;

	// Update is called once per frame
	void Update () {
		if (gam.active) {
			siren.SetActive (true);
		} else {
			siren.SetActive (false);
		}
	}
}
