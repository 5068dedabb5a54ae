/*
 * Runs one UI button action chosen by ScreenName. The actions are loading the next, first or
 * current scene through GameManager, opening store pages, logging analytics screens or events,
 * resetting back-screen banners, quitting, or swapping which of two objects is active. A
 * ScreenName that matches no case does nothing.
 */
using UnityEngine;

public class canvas_buttons : MonoBehaviour
{
	
	public GameObject disabl;
	public GameObject enabl;
	/// <summary>
	/// Must equal one of the case labels in click exactly, since the switch compares strings
	/// case-sensitively.
	/// </summary>
	public string ScreenName;

	private string moreGamesURL = "https://play.google.com/store/apps/developer?id=Example+Studio";
	private string curGameURL = "https://play.google.com/store/apps/details?id=com.example.FlyingPoliceCarDriving";

	public void click ()
	{

		switch (this.ScreenName) {
		case "nextlevel":
			GameManager.showloading();
			// Receives the index of the scene about to load, before LoadLevel runs; from scene 3
			// it passes 4.
			GameManager.advertshow(Application.loadedLevel+1);
			Application.LoadLevel(Application.loadedLevel+1);
			break;
		case "moregames":
			Application.OpenURL(this.moreGamesURL);
			GoogleAnalytics.Instance.LogScreen("More Games");
			break;
		case "rate":
			GoogleAnalytics.Instance.LogEvent("Backpage button click", "Rate", string.Empty, 0);
			Application.OpenURL(this.curGameURL);
			break;
		case "close_preclose":
			// Looks up the ad object by name on each press instead of holding a reference to it.
			GameObject.Find("AdmobAdAgent").GetComponent<IAS_Manager>().ResetBackscreenBanners();
			break;
		case "quit":
			GoogleAnalytics.Instance.LogEvent("Backpage button click", "Yes (Quit)", string.Empty, 0);
			Application.Quit();
			break;
		case "change":
			enabl.SetActive(true);
			disabl.SetActive(false);
			break;
		case "menu":
			GameManager.showloading();
			Application.LoadLevel(0);
			GoogleAnalytics.Instance.LogScreen("Menu");
			break;
		case "restart":
			GameManager.showloading();
			GameManager.retryupdate();
			Application.LoadLevel(Application.loadedLevel);
			GoogleAnalytics.Instance.LogScreen("Restart Level");
			break;
		}

	}
	
}
