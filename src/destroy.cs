using UnityEngine;

public class destroy : MonoBehaviour {


	// Use this for initialization
	void Start () {
		Destroy(gameObject, 10);
	}

	

}
