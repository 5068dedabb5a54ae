/*
 * At Awake, picks a texture for the GUITexture at random, with every array entry equally likely.
 */
using UnityEngine;

public class randomloading : MonoBehaviour {
	public Texture[] texto;
	// Use this for initialization
	void Awake ()
    {
		GetComponent<GUITexture>().texture = texto[Random.Range(0,texto.Length)];
	}
}
