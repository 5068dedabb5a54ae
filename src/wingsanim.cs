/*
 * Animates wings by scaling local z between minsize and maxsize at speed per second. open is
 * toggled by starto or by wingsopen triggers, and the static opened is true only while the wings
 * are fully open.
 */
using UnityEngine;
using UnityEngine.UI;

public class wingsanim : MonoBehaviour {
	public float speed;
	public float size;
	public float minsize;
	public float maxsize;
	public bool open;
	public static bool opened;
	public bool car;
	public Image rocket;
	
	
	void Start () {
		// car must be set before Start, as speedrigid's Awake does, for the rocket image to be
		// found and hidden.
		if(car){
			rocket = GameObject.Find("rocket").GetComponent<Image>();
			rocket.enabled = false;
		}
		if(transform.parent.gameObject.name == "_Car"){
			minsize = 0.8f;
		}
	}
	
	public void starto(){
		if(!open){
		open = true;
		}
		else
		{
		open = false;
		}
	}
	
	void Update () {
		if(open){
			if(size < maxsize){
				opened = false;
				size += Time.deltaTime*speed;
			}
			else
			{
				size = maxsize;
				opened = true;
				if(car){
					rocket.enabled = true;
				}
			}
		}
		else
		{
			opened = false;
			if(size > minsize){
				size -= Time.deltaTime*speed;
				if(car){
					rocket.enabled = false;
				}
			}
			else
			{
				size = minsize;
				if(car){
					rocket.enabled = false;
				}
			}
		}
		transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, size);
	}
}
