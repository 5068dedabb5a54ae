/*
 * Makes this object trail Target from Distance behind and Height above, easing toward that point
 * and turning to face Target each physics step through a kinematic, interpolated rigidbody.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour
{
    public Transform Target;
    public float Distance = 5, Height = 2.5f, MovementStrength = 25, RotationStrength = 10;
    Rigidbody SelfRigidbody;

    void Awake()
    {
        gameObject.AddComponent<Rigidbody>();
        SelfRigidbody = GetComponent<Rigidbody>();
        SelfRigidbody.isKinematic = true;
        SelfRigidbody.useGravity = false;
        SelfRigidbody.interpolation = RigidbodyInterpolation.Interpolate;
    }

    void FixedUpdate()
    {
        // Lerp factor example: a 0.02 step times 25 covers half the remaining gap per step, and
        // values of 1 or more snap.
        SelfRigidbody.MovePosition(Vector3.Lerp(transform.position, Target.position - Target.forward * Distance + Target.up * Height, Time.fixedDeltaTime * MovementStrength));
        SelfRigidbody.MoveRotation(Quaternion.Lerp(transform.rotation, Quaternion.LookRotation((Target.position - SelfRigidbody.position).normalized), Time.fixedDeltaTime * RotationStrength));
    }
}
