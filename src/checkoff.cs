using UnityEngine;

public class checkoff : MonoBehaviour {
	public GameObject o1;
	public GameObject o2;
	// Update is called once per frame
	void Update () {
		if(!o1.active){
			o2.SetActive(true);
		}
		else{
			o2.SetActive(false);
		}
	}
}
