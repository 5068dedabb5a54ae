/*
 * Exposes this object's Animation statically so any script can play clips by name.
 */
using UnityEngine;
public class animc : MonoBehaviour
{
	public static Animation anim;
	// Use this for initialization
	void Awake ()
	{
		anim = GetComponent<Animation> ();
	}
	public static void playanims (string nam)
	{
		anim.Play (nam);

	}
}
