using UnityEngine;

public class centerjoy : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
}
