using UnityEngine;

public class parento : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
}
