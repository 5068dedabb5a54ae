using UnityEngine;

public class unwater : MonoBehaviour {
	public float speed;
	public float posito;
	// Use this for initialization
	void Start () {
		posito = transform.position.y;
	}
	
	// Update is called once per frame
	void Update () {
		posito -= Time.deltaTime*speed;
		transform.position = new Vector3(transform.position.x, posito, transform.position.z);
	}
}
