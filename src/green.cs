/*
 * Toggles the Image between green and white; any colour other than exact green becomes green.
 */
using UnityEngine;

public class green : MonoBehaviour {
    public void changecolor()
	{

		if(GetComponent<UnityEngine.UI.Image>().color == Color.green)
		{
			GetComponent<UnityEngine.UI.Image>().color = Color.white;
		}
		else
		{
			GetComponent<UnityEngine.UI.Image>().color = Color.green;;
		}
	}
}
