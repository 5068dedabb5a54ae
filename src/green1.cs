/*
 * Sets the Image to white or to green through two separate button-callable methods.
 */
using UnityEngine;

public class green1 : MonoBehaviour {
	public  void changecolor1()
	{
		GetComponent<UnityEngine.UI.Image>().color = Color.white;
	}
	
	public void changecolor2()
	{
		GetComponent<UnityEngine.UI.Image>().color = Color.green;;
	}
}
