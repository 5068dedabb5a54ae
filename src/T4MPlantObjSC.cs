/// <summary>
/// Component with no members; attaching it adds no behaviour itself.
/// </summary>
public class T4MPlantObjSC : UnityEngine.MonoBehaviour
{
}
