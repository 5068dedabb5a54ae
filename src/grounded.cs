/*
 * Each frame, raycasts downward and publishes whether ground is near through a static flag.
 */
using UnityEngine;

public class grounded : MonoBehaviour {
	public static bool groundeds;
	public bool gr;
	public float distToGround;
	void  Update (){
		groundeds = Physics.Raycast(transform.position, -transform.up, distToGround + 0.1f);
		gr = groundeds;
	}
}
