/*
 * Resets the main banners with the argument -1 each time this object is enabled.
 */
using UnityEngine;

public class iasreset : MonoBehaviour {
	void OnEnable(){
		IAS_Manager.Instance.ResetMainBanners(-1);
	}
}
