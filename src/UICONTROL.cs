/*
 * Button handler for menus and gameplay: each click routes on ScreenName to scene loads, panel
 * switches, store pages, analytics events or quitting. Level buttons unlock in Awake by comparing
 * tik.los with lev, and playo resets the car, wings, turbines and siren before showing the game
 * panel. The play paths call ads, which hides the banner and shows an interstitial only while
 * whichoff.show is false.
 */
using UnityEngine;
using UnityEngine.UI;

public class UICONTROL : MonoBehaviour
{
	public bool islevelboot;

	public int lev;

	public bool enb;

	public GameObject game;

	public GameObject menu;

	public string ScreenName;

	public Color enabl;

	public Transform positioncar;

	public GameObject car;

	public GameObject wings;

	public GameObject accl;

	public GameObject fly;

	public GameObject turbines;

	public GameObject siren;

	public GameObject sirenobj;

	private string moreGamesURL = "https://play.google.com/store/apps/developer?id=Example+Studio";

	private string curGameURL = "https://play.google.com/store/apps/details?id=com.example.PoliceHelicopterPilot3D";

	private void Awake()
	{
		// The unlock check runs once at Awake; with tik.los 3, lev 2 tints the button with enabl
		// and sets enb, while lev 4 stays locked.
		if (islevelboot && tik.los >= lev)
		{
			GetComponent<Image>().color = enabl;
			enb = true;
		}
	}

	public void loadlev()
	{
		// Locked buttons do nothing, because enb stays false unless Awake unlocked them.
		if (enb)
			Application.LoadLevel(lev);
	}

	public void click()
	{
		switch (ScreenName)
		{
		case "loadlev":
			loadlev();
			break;
		case "play":
			AdMob_Manager.Instance.HideBanner(false);
			ads();
			Application.LoadLevel(1);
			break;
		case "menu":
			Application.LoadLevel("menu");
			GameObject.Find("AdmobAdAgent").GetComponent<IAS_Manager>().ResetMainBanners();
			break;
		case "moregames":
			Application.OpenURL(moreGamesURL);
			break;
		case "rate":
			GoogleAnalytics.Instance.LogEvent("Backpage button click", "Rate");
			Application.OpenURL(curGameURL);
			break;
		case "close_preclose":
			GameObject.Find("AdmobAdAgent").GetComponent<IAS_Manager>().ResetBackscreenBanners();
			break;
		case "quit":
			GoogleAnalytics.Instance.LogEvent("Backpage button click", "Yes (Quit)");
			Application.Quit();
			break;
		case "play2":
			ads();
			game.SetActive(true);
			menu.SetActive(false);
			break;
		case "menus":
			menu.SetActive(true);
			game.SetActive(false);
			break;
		}
	}

	public void menue()
	{
		menu.SetActive(true);
		game.SetActive(false);
	}

	public void playo()
	{
		unaccel.uno();
		// Toggles still showing green are flipped back through their green component, so each one
		// starts off.
		if (accl.GetComponent<Image>().color == Color.green)
		{
			accl.GetComponent<green>().changecolor();
		}
		if (fly.GetComponent<Image>().color == Color.green)
		{
			fly.GetComponent<green>().changecolor();
		}
		if (this.siren.GetComponent<Image>().color == Color.green)
		{
			this.siren.GetComponent<green>().changecolor();
		}
		sirenobj.GetComponent<siren>().playings = false;
		this.turbines.GetComponent<turbines>().fire = false;
		this.turbines.GetComponent<turbines>().col = 0f;
		car.transform.position = positioncar.position;
		car.transform.rotation = positioncar.rotation;
		// Scaling by zero clears leftover motion, so the car starts still at positioncar.
		car.GetComponent<Rigidbody>().velocity *= 0f;
		car.GetComponent<Rigidbody>().angularVelocity *= 0f;
		wings.GetComponent<wingsanim>().open = false;
		wings.GetComponent<wingsanim>().size = 0f;
		wings.transform.localScale = new Vector3(wings.transform.localScale.x, wings.transform.localScale.y, 0f);
		ads();
		game.SetActive(true);
		menu.SetActive(false);
	}

	private void ads()
	{
		AdMob_Manager.Instance.HideBanner(false);
		// whichoff.show is set after the first interstitial, so later calls skip it until
		// something clears the flag.
		if (!whichoff.show)
		{
			AdMob_Manager.Instance.ShowInterstitial();
			whichoff.show = true;
		}
		GameObject.Find("AdmobAdAgent").GetComponent<IAS_Manager>().ResetMainBanners();
		GameObject.Find("AdmobAdAgent").GetComponent<IAS_Manager>().ResetBackscreenBanners();
	}
}
