using UnityEngine;

public class copywings : MonoBehaviour {
	public Transform playWings;
	// Use this for initialization
	void OnEnable () {
		transform.localScale = playWings.localScale;
	}
	
}
