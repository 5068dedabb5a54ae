/*
 * Drives the pre-close window. On creation it survives scene loads and raises
 * preclosefix.preclose. Escape closes it by clearing that flag and calling tik.preCloseResume.
 */
using UnityEngine;

public class preCloseWindow : MonoBehaviour
{
    public GameObject selfWindow;
    public static preCloseWindow Instance;
    public void Awake()
    {
       DontDestroyOnLoad(this);
		preclosefix.preclose=true;
       Instance = this;
    }
    public void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
		GameObject.Find("AdmobAdAgent").GetComponent<IAS_Manager>().ResetBackscreenBanners();
			preclosefix.preclose=false;
			tik.Instance.preCloseResume();
        }
    }

}
