/*
 * At start, sets local x to -0.8 if l is set or 0.8 if r is set, keeping y and z; if both are set,
 * r is applied last and wins.
 */
using UnityEngine;

public class posio : MonoBehaviour {
	public bool l ;
	public bool r;
	// Use this for initialization
	void Start () {
		if(l){
			if(this.transform.localPosition.x != -0.8f){
				this.transform.localPosition = new Vector3(-0.8f , this.transform.localPosition.y , this.transform.localPosition.z);
			}
		}
		if(r){
			if(this.transform.localPosition.x != 0.8f){
				this.transform.localPosition = new Vector3(0.8f , this.transform.localPosition.y , this.transform.localPosition.z);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
