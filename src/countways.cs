using UnityEngine;

public class countways : MonoBehaviour {
	public int counts;
	// Use this for initialization
	void Start () {
		counts = transform.childCount;
	}

}
