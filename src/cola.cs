using UnityEngine;

public class cola : MonoBehaviour {
	public Color coloro;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
