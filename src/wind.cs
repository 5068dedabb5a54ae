using UnityEngine;

public class wind : MonoBehaviour {
	public AudioSource audi;
	public float speed = 1;
	public float vol = 0.75f;
	// Use this for initialization
	void Awake () {
		audi = GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
		if(grounded.groundeds){
			if(audi.volume > 0){
				audi.volume -= Time.deltaTime*speed;
			}
			else
			{
				audi.volume = 0;
			}
		}
		else
		if(audi.volume < vol){
			audi.volume += Time.deltaTime*speed;
		}
		else
		{
			audi.volume = vol;
		}
	}
}
