using UnityEngine;

/*
*   This class is attached to payload.
*/
public class ParachutePayloadLogic : MonoBehaviour {

    public ParachuteLogic coreParachuteLogic;

    /// <summary>
    /// Passes each payload collision on to the parachute's core logic.
    /// </summary>
    public void OnCollisionEnter(Collision collision) {
        coreParachuteLogic.payloadCollisionEnter(collision);
    }

}
