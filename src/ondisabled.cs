/*
 * Destroys its game object whenever it is disabled, with zero delay, so removal happens after the
 * current update loop.
 */
using UnityEngine;

public class ondisabled : MonoBehaviour {

	void OnDisable(){
		Destroy (gameObject , 0);
	}
}
