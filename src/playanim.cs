/*
 * A trigger that plays a fly animation through animc when wings enter it; if several flags are
 * set, anim3 overrides anim2, which overrides anim1.
 */
using UnityEngine;

public class playanim : MonoBehaviour {
	public bool anim1;
	public bool anim2;
	public bool anim3;
	string anim;
	// Use this for initialization
	void Start () {
		if (anim1) {
						anim = "animfly1";
				}
		if (anim2) {
			anim = "animfly2";
				}
				if (anim3) {
						anim = "animfly3";
				}
	}
	void OnTriggerEnter(Collider obj){
		if (anim1 | anim2 | anim3) {
			if(obj.tag == "wings"){
				animc.playanims(anim);
			}
		}
	}
}
