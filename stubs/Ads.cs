// Stand-ins for the ad (AdMob, IAS) and analytics (Google Analytics) plug-ins: each call prints one
// line saying what was asked; nothing is shown or sent.
using UnityEngine;

public class AdMob_Manager
{
	public static AdMob_Manager Instance = new AdMob_Manager();

	public void HideBanner(bool hide) { Debug.Log("AdMob: HideBanner(" + hide + ")"); }

	public void ShowBanner() { Debug.Log("AdMob: ShowBanner"); }

	public void ShowInterstitial() { Debug.Log("AdMob: ShowInterstitial"); }
}

public class IAS_Manager : MonoBehaviour
{
	public static IAS_Manager Instance;

	// As the plug-in does, it keeps its agent object across level loads.
	void Awake()
	{
		Instance = this;
		DontDestroyOnLoad(gameObject);
	}

	public void ResetMainBanners(int index = -1) { Debug.Log("IAS: ResetMainBanners(" + index + ")"); }

	public void ResetBackscreenBanners() { Debug.Log("IAS: ResetBackscreenBanners"); }
}

public class GoogleAnalytics
{
	public static GoogleAnalytics Instance = new GoogleAnalytics();

	public void LogScreen(string name) { Debug.Log("Analytics: LogScreen " + name); }

	public void LogEvent(string category, string action, string label = "", long value = 0)
	{
		Debug.Log("Analytics: LogEvent " + category + ", " + action + ", " + label + ", " + value);
	}
}
