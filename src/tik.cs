/*
 * Holds the game's shared runtime state. The tik singleton loads levels, keeps the "los" counter
 * in PlayerPrefs and opens a pre-close screen on Escape, while preclosefix hides a UI object
 * whenever the static preclose flag is set. Escape in tik.Update slows time and instantiates the
 * pre-close screen, whose preCloseWindow sets preclose; closing it clears the flag and calls
 * preCloseResume.
 */
using UnityEngine;
using System.Collections;


public class preclosefix: MonoBehaviour
{
	public static bool preclose = false;
	public GameObject ui;
	/// <summary>
	/// Resets the flag whenever a scene containing this component loads.
	/// </summary>
	void Awake() {
		preclose = false;
	}
	void Update() {
		if (preclose == true) {
			ui.SetActive(false);}
		else {
			ui.SetActive(true);
		}
	}
}




public class tik : MonoBehaviour 
{
	public int retry=0;
	public int test1=0;
	public static bool hideo=false;
    public int plos = 0;
    public static int los = 0;
    public GameObject nowlev;
    public string curLevel;
 
    public Transform preCloseScreen; // reference to pre close screen
    public Transform loadingPrefab; // reference to loading screen
    public bool isPreClose; // whether user pushed ESC button once and started to prepare for closing game
    /// <summary>
    /// One flag per level button, at index level number minus 1, set by MenuControl. Being static,
    /// the array survives scene loads but is never saved.
    /// </summary>
    public static bool[] ll = new bool[20];
    
    private bool isLoading;
	public static tik Instance;
    
    /// <summary>
    /// While this is true, loadLevelRoutine waits up to 3 seconds before loading the target level.
    /// </summary>
    public bool interstitialPending = false;
    public static float timenow;
    public bool toma = false;
    public int totalFails = 0;
    public int adPopFailsAmount = 3;
    public string admobAccountID = "xxxxxxxxxxxxxxxx";
    public string interstitialID = "ca-app-pub-xxxxxxxxxxxxxxxx/xxxxxxxxxx";
    public string bannerID = "ca-app-pub-xxxxxxxxxxxxxxxx/xxxxxxxxxx";
	// Use this for initialization
	void Awake () {
		hideo = false;
		timenow = Time.timeScale;
		Instance = this;
		loadSaveData();
	}
    void Start()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

    void Update()
    {
		hideo = false;
        plos = los;
        
        // Opens the pre-close screen only if one is not already open and no InterstitialWait
        // object exists.
        if (Input.GetKeyDown(KeyCode.Escape) && !isPreClose && !GameObject.Find("InterstitialWait") && !hideo)
        {
            isPreClose = true;
					AdMob_Manager.Instance.HideBanner (false);
                   Instantiate(preCloseScreen);
					timenow = Time.timeScale;
					// A running game is slowed to 0.0001 rather than stopped. An already paused
					// game sets toma instead, so preCloseResume leaves it paused.
					if (timenow != 0f) {
						Time.timeScale = 0.0001f;
						toma = false;
					} else {
						toma = true;
					}
         
        }
    }
   
    public void loadSaveData()
    {
        // On a first run with no saved value, los starts at 1.
        if (PlayerPrefs.HasKey("los") == true)
        {
            los = PlayerPrefs.GetInt("los");
        }
        else
        {
            los = 1;
        }
        

    }

    public void updateSaveData()
    {
        

        PlayerPrefs.SetInt("los", los);
        
    }

    /// <summary>
    /// Needs preCloseWindow.Instance to be set. The banner comes back only when a Menu object is in
    /// the scene, and test1 records which case applied.
    /// </summary>
    public void preCloseResume()
    {
         Instance.isPreClose = false;
        Destroy(preCloseWindow.Instance.selfWindow);
			if( GameObject.Find("Menu")  ) {
			AdMob_Manager.Instance.ShowBanner ();
			test1=1;
		}
			else {
				test1=0;
			}
			if (toma == false) {
				Time.timeScale = 1f;
			}
    }

    /// <summary>
    /// Calls made while a load is running are ignored. A numeric name also moves nowlev to that
    /// height, so "5" puts it at y 5.
    /// </summary>
    public void loadLevel(string level)
    {
        if (isLoading == false)
        {
            isLoading = true;
          
            StartCoroutine(loadLevelRoutine(level));
            this.curLevel = level;
           if(curLevel!="Loading" & curLevel!="menu" &curLevel!="Menu" &curLevel!="explore")
            nowlev.transform.position = new Vector3(0, int.Parse(curLevel), 0);
            Time.timeScale = 1;
        }
    }

    /// <summary>
    /// Replaces all scenes with Loading, then adds the target scene on top and destroys the object
    /// tagged Loading once the target has loaded.
    /// </summary>
    IEnumerator loadLevelRoutine(string level)
    { 
        Application.LoadLevel("Loading");
        yield return null;

        float loadingTime = 0;
      
		if (interstitialPending == true) {
				do {
			loadingTime += Time.deltaTime;
						yield return null;
		} while (loadingTime < 3f && interstitialPending == true);
				
			}
      

		AsyncOperation async = Application.LoadLevelAdditiveAsync(level);

        do
        {
            loadingTime += Time.deltaTime;
            yield return null;
        } while (!async.isDone);
		DestroyImmediate(GameObject.FindWithTag("Loading"));
		isLoading = false;
       
	}
	
	
	public void incLos (){
		los++;
		updateSaveData();
	}
	
	public int getLos () {
		return los;
	}

    /// <summary>
    /// With adPopFailsAmount at 3, totalFails of 3, 6 or 9 returns true and 0 returns false.
    /// adPopFailsAmount must not be 0.
    /// </summary>
    public bool shouldDisplayFailAd()
    {
        if (totalFails % adPopFailsAmount == 0 && totalFails > 0)
            return true;
        return false;
    }

    public void incTotalFails()
    {
            totalFails++;
    }
}
