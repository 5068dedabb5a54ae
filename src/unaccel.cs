/*
 * Holds two static flags, cleared on Awake and both set by uno.
 */
using UnityEngine;

public class unaccel : MonoBehaviour {
	public static bool uncar;
	public static bool unfly;
	
	void Awake() {
		uncar = false;
		unfly = false;
	}
	
	public static void uno(){
		uncar = true;
		unfly = true;
	}
}
