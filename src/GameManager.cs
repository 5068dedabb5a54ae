/*
 * Holds static game state shared by every instance: the level count kept in PlayerPrefs under
 * levels, per-level flags that limit interstitials, and a retry counter. Awake loads the count;
 * save must be called for a change to persist.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Indexed by level minus 1, so advertshow takes levels 1 to 21; 0 or 22 throws
    /// IndexOutOfRangeException.
    /// </summary>
    public static bool[] lev = new bool[21];
    public static int levels;
    public static int retrycount;

    /// <summary>
    /// Not assigned here; both must be set before showloading is called.
    /// </summary>
    public static GameObject loadingsreen;
    public static GameObject playscreen;

    // Use this for initialization
    void Awake()
    {
        load();
    }
    /// <summary>
	/// Shows the loading.
	/// </summary>
	public static void showloading()
    {
        playscreen.SetActive(false);
        loadingsreen.SetActive(true);
    }
    public static void advertshow(int level)
    {
        AdMob_Manager.Instance.HideBanner(false);
        // The flag is set after the first interstitial but never saved, so each level shows one
        // per run.
        if (!lev[level - 1])
        {
            AdMob_Manager.Instance.ShowInterstitial();
            lev[level - 1] = true;
        }
        GameObject.Find("AdmobAdAgent").GetComponent<IAS_Manager>().ResetMainBanners(-1);
        GameObject.Find("AdmobAdAgent").GetComponent<IAS_Manager>().ResetBackscreenBanners();
    }
    public static void retryupdate()
    {
        // The first three calls raise retrycount to 3 and only reset banners; the fourth resets it
        // to 0 and shows an interstitial, one in every four.
        if (retrycount < 3)
        {
            retrycount++;
            GameObject.Find("AdmobAdAgent").GetComponent<IAS_Manager>().ResetMainBanners(-1);
            GameObject.Find("AdmobAdAgent").GetComponent<IAS_Manager>().ResetBackscreenBanners();
        }
        else
        {
            retrycount = 0;
            AdMob_Manager.Instance.HideBanner(false);
            GoogleAnalytics.Instance.LogScreen("Showing Banner on 3 restart");
            AdMob_Manager.Instance.ShowInterstitial();
            GameObject.Find("AdmobAdAgent").GetComponent<IAS_Manager>().ResetMainBanners(-1);
            GameObject.Find("AdmobAdAgent").GetComponent<IAS_Manager>().ResetBackscreenBanners();
        }
    }
    public static  void load()
    {
        if (PlayerPrefs.HasKey("levels"))
        {
            levels = PlayerPrefs.GetInt("levels");
        }
        else
        {
            // With no saved key, play starts at level 1.
            levels = 1;
        }
    }
    public static void save()
    {
        PlayerPrefs.SetInt("levels", levels);
    }
}
