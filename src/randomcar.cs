using UnityEngine;

public class randomcar : MonoBehaviour {
	public GameObject[] car;
	// Use this for initialization
	void Start () {
		car[Random.Range(0,car.Length)].SetActive(true);
	}
}
