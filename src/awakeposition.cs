/*
 * On Awake, copies position and rotation from one randomly chosen positi entry.
 */
using UnityEngine;

public class awakeposition : MonoBehaviour
{
	public Transform[] positi;
	// Use this for initialization
	void Awake ()
	{
		// Integer Random.Range excludes its upper bound, so n is always a valid index.
		int n = Random.Range (0, positi.Length);
		transform.position = positi [n].position;
		transform.rotation = positi [n].rotation;
	}
}
