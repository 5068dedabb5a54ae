using UnityEngine;

/// <summary>
/// The on-screen joystick; car_fly tells it whether the car flies.
/// </summary>
public class Joystick : MonoBehaviour {
	public static bool fly;
}
