using UnityEngine;

public class fpslimit60 : MonoBehaviour {
	public int maxfps;
	// Use this for initialization
	void Start () {
		Application.targetFrameRate = maxfps;
	}
}
