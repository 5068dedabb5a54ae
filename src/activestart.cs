using UnityEngine;

public class activestart : MonoBehaviour
{
	public GameObject act;
	// Use this for initialization
	void Start ()
	{
		act.SetActive (true);
	}
}
