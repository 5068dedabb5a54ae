/*
 * Level-select button that unlocks itself when its level is not above GameManager.levels, or
 * always in free mode, and loads that scene when pressed while unlocked.
 */
using UnityEngine;

public class loadlevel : MonoBehaviour {
	public int level;
	public bool unlocked;
	public Color unlock;
	public bool freemode;
    void Start()
    {
		if (!freemode) {
			if (level <= GameManager.levels) {
				unlocked = true;
					
				GetComponent<UnityEngine.UI.Image> ().color = unlock;
			}
		} else {
			unlocked = true;
		}
    }

	public void loading (){
		if (unlocked) {
			GameManager.showloading ();
			GameManager.advertshow (level);
		// Scene 21 is logged under a separate free flight name.
		if (level != 21) {
			GoogleAnalytics.Instance.LogScreen("Load " + level + " level");
		} else {
			GoogleAnalytics.Instance.LogScreen("Load Free Flight Mode");
		}
		Application.LoadLevel (level);
		}
		
	}



}
