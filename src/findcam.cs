using UnityEngine;

public class findcam : MonoBehaviour {
	// Use this for initialization
	void Awake () {
		transform.parent = null;
	}
}
