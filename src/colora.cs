using UnityEngine;

public class colora : MonoBehaviour {
	public static Color c1;
	public Color c11;
	// Use this for initialization
	void Start () {
		c1 = c11;
	}

}
