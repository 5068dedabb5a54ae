using UnityEngine;

public class cams : MonoBehaviour {
	public GameObject[] c;
	// Use this for initialization
	void Start () {
		c[Random.Range(0,c.Length)].SetActive(true);
	}
}
