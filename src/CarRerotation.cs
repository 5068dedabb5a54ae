using UnityEngine;

public class CarRerotation : MonoBehaviour {
    public float distance, maxdistance;
    public Transform PlayerCar;
    public bool look;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        distance = Vector3.Distance(transform.position, PlayerCar.position);
       
        if (look)
        {
            // While look is set, the player car turns to face this object every frame.
            PlayerCar.LookAt(transform);
        }
    }
}
