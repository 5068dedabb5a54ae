/*
 * Runs a two-missile launcher. Awake finds the left and right launch points by name and fits each
 * with a copy of the mm prefab. launchmissle fires right first, then left, hiding that launcher
 * and starting a timed reload coroutine that shows it again. The relr and rell flags mark pending
 * reloads, and OnEnable restarts reloads for empty launchers. Update publishes through the static
 * automissle whether checklook is currently named lock.
 */
using UnityEngine;
using System.Collections;

public class rocket : MonoBehaviour {
	public bool started;
	public bool disbl;
	public static bool automissle;
	public Camera maincam;
	public GameObject _missle;
	public GameObject mm;
	public GameObject ml;
	public GameObject mr;
	public bool reloading;
	public int ammo = 2;
	public GameObject reloadAudi;
	public float reload;
	public GameObject checklook;
	public bool relr;
	public bool rell;
	
	void Update(){
		if(checklook.name == "lock"){
			automissle = true;
		}
		else
		{
			automissle = false;
		}
	}
	
	/// <summary>
	/// Skipped when started is already true, so the launchers are fitted only once.
	/// </summary>
	void Awake(){
		if(!started){
			maincam = GameObject.Find("Main Camera").camera;
			checklook = GameObject.Find("checklook");
			
			
			ml = GameObject.Find("lmiss");
			mr = GameObject.Find("rmiss");
		
			Destroy(GameObject.Find("lcam"));
			Destroy(GameObject.Find("rcam"));
		
			ml.transform.localEulerAngles = new Vector3(0, 90, 0);
			mr.transform.localEulerAngles = new Vector3(0, 90, 0);
		
			GameObject ema = Instantiate(mm, ml.transform.position, ml.transform.rotation) as GameObject;
			ema.transform.parent = ml.transform;
		
			GameObject ema1 = Instantiate(mm, mr.transform.position, mr.transform.rotation) as GameObject;
			ema1.transform.parent = mr.transform;
		
			ema.transform.localEulerAngles = new Vector3(0, 90, 0);
			ema1.transform.localEulerAngles = new Vector3(0, 90, 0);
			
			started = true;
		}
	}
	
	public IEnumerator reloadR(){
		relr = true;
		yield return new WaitForSeconds(reload);
		mr.SetActive(true);
		ammo++;
		if(maincam.enabled){
		Instantiate(reloadAudi, transform.position, transform.rotation);
		}
		relr = false;
	}
	public IEnumerator reloadL(){
		rell = true;
		yield return new WaitForSeconds(reload);
		ml.SetActive(true);
		// Sets ammo to 2 outright rather than adding one, so the count after both reloads depends
		// on which coroutine finishes last.
		ammo = 2;
		if(maincam.enabled){
		Instantiate(reloadAudi, transform.position, transform.rotation);
		}
		rell = false;
	}
	
	public void OnEnable () {
		if(ammo == 0){
			relr = false;
			rell = false;
			StartCoroutine(reloadR());
			StartCoroutine(reloadL());
			disbl = true;
		}
		// With one round left, the inactive launcher is the one whose reload is restarted.
		if(ammo == 1){
			if(!ml.active){
			rell = false;
			StartCoroutine(reloadL());
			}
			else
			{
			relr = false;
			StartCoroutine(reloadR());
			}
		}
	}
	
	public void launchmissle(){
		if(ammo == 2){
			mr.SetActive(false);
			Instantiate(_missle, mr.transform.position, mr.transform.rotation);
			ammo--;
			if(!relr){
				StartCoroutine(reloadR());
			}
			return;
		}
		else
			if(ammo == 1){
			
			if(!rell){
				ml.SetActive(false);
				Instantiate(_missle, ml.transform.position, ml.transform.rotation);
				ammo--;
				if(!rell){
					StartCoroutine(reloadL());
				}
			return;
			}
		}
	}
}
