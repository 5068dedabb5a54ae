/*
 * Holds static reset and show flags; reset is cleared on Start.
 */
using UnityEngine;

public class whichoff : MonoBehaviour {
	public static bool reset;
	public static bool show;
	
	void Start () {
		reset = false;
	}
}
