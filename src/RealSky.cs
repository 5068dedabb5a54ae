using UnityEngine;

/// <summary>
/// The sky camera, cameras[0], turns with the camera that looks at the scene, cameras[1].
/// </summary>
public class RealSky : MonoBehaviour {
	public Camera[] cameras;

	void LateUpdate () {
		cameras[0].transform.rotation = cameras[1].transform.rotation;
	}
}
