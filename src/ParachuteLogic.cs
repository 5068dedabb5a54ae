using UnityEngine;

/// <summary>
/// The parachute's core logic, on its canopy: once the payload lands, the canopy is put away.
/// </summary>
public class ParachuteLogic : MonoBehaviour {

	public void payloadCollisionEnter(Collision collision) {
		gameObject.SetActive(false);
	}
}
