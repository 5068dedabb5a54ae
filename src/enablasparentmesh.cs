using UnityEngine;

public class enablasparentmesh : MonoBehaviour {
	public MeshRenderer par;
	public MeshRenderer thi;
	// Use this for initialization
	void Awake () {
		par = transform.parent.gameObject.GetComponent<MeshRenderer>();
		thi = gameObject.GetComponent<MeshRenderer>();
	}
	
	// Update is called once per frame
	void Update () {
		thi.enabled = par.enabled;
	}
}
