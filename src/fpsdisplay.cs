using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Writes the frame time and FPS into a UI Text, both taken from a smoothed frame time.
/// </summary>
public class fpsdisplay : MonoBehaviour {
	
	float deltaTime = 0.0f;
	
	void Update () {
		
		// Moves 10% of the way toward each new frame delta, which smooths out spikes.
		deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
	}
	
	void OnGUI () {
		float msec = deltaTime * 1000.0f;
		float fps = 1.0f / deltaTime;
		string text = string.Format("{0:0.0} ms ({1:0.} fps)", msec, fps);
		GetComponent<Text>().text = text;
	}
}
