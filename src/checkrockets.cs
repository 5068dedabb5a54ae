using UnityEngine;

public class checkrockets : MonoBehaviour {
	public GameObject rocketa;
	// Use this for initialization
	void Awake () {
	
	}
	void Start () {
	}

}
