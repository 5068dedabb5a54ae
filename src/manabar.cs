/*
 * Fills mana from 0 toward 100 each frame, slides the recto bar to match, and calls win on
 * LevelControl's gamestate once mana reaches 100.
 */
using UnityEngine;
using UnityEngine.UI;

public class manabar : MonoBehaviour
{
    public float minm,maxm;
    public float mana;
    public float poso;
    public RectTransform recto;
    public float regenspeed;

	// Use this for initialization
	void Start ()
    {
        regenspeed *= 2.25f;
    }

    void OnDisable()
    {
        mana = 0;
    }
    void OnEnable()
    {
        mana = 0;
    }
 
	// Update is called once per frame
	void Update ()
    {
        // Example: mana 40 gives poso -100, putting the bar at minm plus 100.
        poso = -mana * 2.5f;
        recto.localPosition = new Vector2(minm - poso, recto.localPosition.y);
        if (mana < 100)
        {
            mana += Time.deltaTime * regenspeed / lookatyo.constant;
        }
        else
        {
          // Repeats every frame while enabled, since mana stays at or above 100.
          GameObject.Find("LevelControl").GetComponent<gamestate>().win();  
        }
	}
}
