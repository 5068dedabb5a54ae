/*
 * Component with an empty Start method and no state.
 */
using UnityEngine;

public class showbanner : MonoBehaviour {
	
	void Start () {
		
	}
}
