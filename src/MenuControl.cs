/*
 * Turns clicks on menu and in-game buttons into actions, chosen by the screenName string when the
 * mouse is released over this object's collider. Level buttons load a level through the tik
 * singleton and show ads only on the first press of that level in a run, which is remembered in
 * the static tik.ll array. Other branches toggle screen objects and cameras, reload or advance the
 * current level, open store pages, log analytics events, close the pre-close window or quit. Ad
 * calls go through AdMob_Manager and an IAS_Manager looked up on a scene object named
 * AdmobAdAgent, so that object must exist whenever one of those branches runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuControl : MonoBehaviour {
	/// <summary>
	/// Selects the OnMouseUp branch; a value that matches no case only logs a message.
	/// </summary>
	public string screenName;
    public AudioClip hoverAudio;
	
	/// <summary>
	/// Only the "next" branch uses the cameras, while screen_enable and screen_disable serve "act",
	/// "deact" and "next".
	/// </summary>
	public Camera camera_enable;
	public Camera camera_disable;
	public GameObject screen_enable;
	public GameObject screen_disable;

    /// <summary>
    /// Opened by the "moregames" branch; curGameURL is opened by "rate".
    /// </summary>
    private string moreGamesURL = "https://play.google.com/store/apps/developer?id=Sample+Studio";
    private string curGameURL = "https://play.google.com/store/apps/details?id=com.samplestudio.FlyingPoliceCarDriving";
	// Use this for initialization
	void Start () {
		// Overrides whatever screenName the inspector set, so an object named EXPLORE always acts
		// as the explore button.
		if (gameObject.name == "EXPLORE") {
			screenName = "explore";
		}
	}
	
	/// <summary>
	/// Shows an interstitial, resets both banner groups and hides the banner, looking AdmobAdAgent
	/// up by name on every call.
	/// </summary>
	void ads() {
		AdMob_Manager.Instance.ShowInterstitial();
		GameObject.Find("AdmobAdAgent").GetComponent<IAS_Manager>().ResetMainBanners (-1);
		GameObject.Find("AdmobAdAgent").GetComponent<IAS_Manager>().ResetBackscreenBanners();
		AdMob_Manager.Instance.HideBanner(false);
	}
	void OnMouseUp() {
				switch (screenName) {
		// "act" only shows screen_enable and "deact" only hides screen_disable; neither touches
		// the other object.
		case "act":
			screen_enable.SetActive(true);
			break;
		case "deact":
			screen_disable.SetActive(false);
			break;
				// Every "level N" case has this shape with flag index N-1. For "level 3", level
				// "3" loads, ads run if ll[2] is false, and ll[2] then becomes true, so later
				// presses of level 3 skip ads until the app restarts and the static array resets.
				case "level 1":
						guiTexture.color = Color.green;
						tik.Instance.loadLevel ("1");
			if (tik.ll [0] == false) {
				ads ();
			}
						tik.ll [0] = true;
						break;
				case "level 2":
						guiTexture.color = Color.green;
						tik.Instance.loadLevel ("2");
			if (tik.ll [1] == false) {
				ads ();
			}
						tik.ll [1] = true;
						break;
				case "level 3":
						guiTexture.color = Color.green;
						tik.Instance.loadLevel ("3");
			if (tik.ll [2] == false) {
				ads ();
			}
						tik.ll [2] = true;
						break;
				case "level 4":
						guiTexture.color = Color.green;
						tik.Instance.loadLevel ("4");
			if (tik.ll [3] == false) {
				ads ();
			}
						tik.ll [3] = true;
						break;
				case "level 5":
						guiTexture.color = Color.green;
						tik.Instance.loadLevel ("5");
			if (tik.ll [4] == false) {
				ads ();
			}
						tik.ll [4] = true;
						break;
				case "level 6":
						guiTexture.color = Color.green;
						tik.Instance.loadLevel ("6");
			if (tik.ll [5] == false) {
				ads ();
			}
						tik.ll [5] = true;
						break;
				case "level 7":
						guiTexture.color = Color.green;
						tik.Instance.loadLevel ("7");
			if (tik.ll [6] == false) {
				ads ();
			}
						tik.ll [6] = true;
						break;
				case "level 8":
						guiTexture.color = Color.green;
						tik.Instance.loadLevel ("8");
			if (tik.ll [7] == false) {
				ads ();
			}
						tik.ll [7] = true;
						break;
				case "level 9":
						guiTexture.color = Color.green;
						tik.Instance.loadLevel ("9");
			if (tik.ll [8] == false) {
				ads ();
			}
						tik.ll [8] = true;
						break;
				case "level 10":
						guiTexture.color = Color.green;
						tik.Instance.loadLevel ("10");
			if (tik.ll [9] == false) {
				ads ();
			}
						tik.ll [9] = true;
						break;
				case "level 11":
						guiTexture.color = Color.green;
						tik.Instance.loadLevel ("11");
			if (tik.ll [10] == false) {
				ads ();
			}
						tik.ll [10] = true;
						break;
				case "level 12":
						guiTexture.color = Color.green;
						tik.Instance.loadLevel ("12");
			if (tik.ll [11] == false) {
				ads ();
			}
						tik.ll [11] = true;
						break;
				case "level 13":
						guiTexture.color = Color.green;
						tik.Instance.loadLevel ("13");
			if (tik.ll [12] == false) {
				ads ();
			}
						tik.ll [12] = true;
						break;
				case "level 14":
						guiTexture.color = Color.green;
						tik.Instance.loadLevel ("14");
			if (tik.ll [13] == false) {
				ads ();
			}
						tik.ll [13] = true;
						break;
				case "level 15":
						guiTexture.color = Color.green;
						tik.Instance.loadLevel ("15");
			if (tik.ll [14] == false) {
				ads ();
			}
						tik.ll [14] = true;
						break;
				case "level 16":
						guiTexture.color = Color.green;
						tik.Instance.loadLevel ("16");
			if (tik.ll [15] == false) {
				ads ();
			}
						tik.ll [15] = true;
						break;
				case "level 17":
						guiTexture.color = Color.green;
						tik.Instance.loadLevel ("17");
			if (tik.ll [16] == false) {
				ads ();
			}
						tik.ll [16] = true;
						break;
				case "level 18":
						guiTexture.color = Color.green;
						tik.Instance.loadLevel ("18");
			if (tik.ll [17] == false) {
				ads ();
			}
						tik.ll [17] = true;
						break;
				case "level 19":
						guiTexture.color = Color.green;
						tik.Instance.loadLevel ("19");
			if (tik.ll [18] == false) {
				ads ();
			}
						tik.ll [18] = true;
						break;
				case "level 20":
						guiTexture.color = Color.green;
						tik.Instance.loadLevel ("20");
			if (tik.ll [19] == false) {
				ads ();
			}
						tik.ll [19] = true;
						break;
				// Unlike the level buttons, explore shows ads on every press.
				case "explore":
						tik.Instance.loadLevel ("explore");
			ads ();
						break;
				// Returns to the menu without any ads.
				case "menu":
						tik.Instance.loadLevel ("menu");
						break;
			   case "moregames":
                Application.OpenURL(moreGamesURL);
                break;
			// Logs the rate click before opening the store page.
			case "rate":
			GoogleAnalytics.Instance.LogEvent("Backpage button click", "Rate", string.Empty, 0);
                Application.OpenURL(curGameURL);
                break;
			// Resets the main banners, then reloads whatever level name tik loaded last.
			case "restart":
		GameObject.Find("AdmobAdAgent").GetComponent<IAS_Manager>().ResetMainBanners (-1);
				tik.Instance.loadLevel (tik.Instance.curLevel);
						break;
			// Swaps cameras and screens inside the current scene without loading anything.
			case "next":
		GameObject.Find("AdmobAdAgent").GetComponent<IAS_Manager>().ResetMainBanners (-1);
		camera_disable.enabled = false;
		camera_enable.enabled = true;
		screen_enable.SetActive(true);
		screen_disable.SetActive(false);
						break;
			// Adds one to the numeric current level name, so "7" loads "8" after ads. curLevel
			// must be numeric here, because int.Parse throws on names such as "menu" or "explore".
			case "lvl_next":
			ads ();
				tik.Instance.loadLevel (""+(int.Parse(tik.Instance.curLevel)+1));
				break;
			// Same reload as "restart", but the banners are left as they are.
			case "lvl_restart":
				tik.Instance.loadLevel (tik.Instance.curLevel);
				break;
			// Clearing preclose lets preclosefix show its UI again, and preCloseResume then
			// destroys the window and restores the time scale.
			case "close_preclose":
			GameObject.Find("AdmobAdAgent").GetComponent<IAS_Manager>().ResetBackscreenBanners ();
				preclosefix.preclose=false;
			tik.Instance.preCloseResume ();
			break;
			// Logs the quit choice before Application.Quit, which does nothing in the editor.
			case "quit":
			GoogleAnalytics.Instance.LogEvent("Backpage button click", "Yes (Quit)", string.Empty, 0);
				Application.Quit ();
				break;
				default:
						Debug.Log ("Unknown menu control option!");
						break;
				}
		}

}
