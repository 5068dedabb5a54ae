/*
 * Fades turbine particles and sound. starto toggles firing and activates two emitters, and Update
 * moves col toward 1 or 0 at speed per second.
 */
using UnityEngine;

public class turbines : MonoBehaviour {
	public Color tcol;
	public ParticleSystem l;
	public ParticleSystem r;
	public ParticleSystem lg;
	public ParticleSystem rg;
	public float col;
	public float speed;
	public bool fire;
	public AudioSource audi;
	public float nitro;
	
	public void starto(){
		if(!fire){
		fire = true;
		}
		else
		{
		fire = false;
		}
		
		l.gameObject.SetActive(true);
		r.gameObject.SetActive(true);
	}
	
	void Update () {
	if(fire){
		if(col < 1){
		col += Time.deltaTime*speed;
		}
	}
	else
	{
		if(col > 0){
		col -= Time.deltaTime*speed;
		}
	}
		l.GetComponent<ParticleSystem>().startColor = tcol;
		r.GetComponent<ParticleSystem>().startColor = tcol;
		lg.GetComponent<ParticleSystem>().startColor = tcol;
		rg.GetComponent<ParticleSystem>().startColor = tcol;
		// Alpha is set after the colours are copied, so the emitters receive it one frame later.
		tcol.a = col;
		audi.volume = col-nitro;
	}
}
