/*
 * Eases a rigidbody each physics step toward a point behind and above the _Car object, turning
 * with it or, while locked, toward robercar, and retags the Pivot's Main Camera as lock or unlock.
 */
using UnityEngine;

public class CameraFly : MonoBehaviour
{

    public Transform r2, CarTransform;
    public Rigidbody rigid;
    public float speed;
    public float distance;
    public float up;
    public static bool locked;
    public Transform pivot;
    public float normalH, groundH;
    public GameObject checklook;

    void Awake()
    {
        // Needs children Pivot/checklook and Pivot/Main Camera plus scene objects _Car and
        // robercar, or these chained lookups throw.
        checklook = transform.Find("Pivot").transform.Find("checklook").gameObject;
        normalH = 0;
        groundH = 3;
        pivot = transform.Find("Pivot").transform.Find("Main Camera");
        CarTransform = GameObject.Find("_Car").transform;
        r2 = GameObject.Find("robercar").transform;
        rigid = GetComponent<Rigidbody>();
    }

    void FixedUpdate()
    {
        var t = Quaternion.LookRotation(r2.position - transform.position);
        // Each step closes speed times delta of the gap: speed 5 at a 0.02 step closes 10 percent,
        // and 50 or more snaps.
        rigid.MovePosition(Vector3.Lerp(transform.position, CarTransform.position - CarTransform.forward * distance + CarTransform.up * up, speed * Time.deltaTime));
        if (!locked)
        {
            rigid.MoveRotation(Quaternion.Lerp(transform.rotation, CarTransform.rotation, 2 * Time.deltaTime));
        }
        else
        {
            rigid.MoveRotation(Quaternion.Lerp(transform.rotation, t, 2 * Time.deltaTime));
        }
        // Tag is lock only when checklook is named lock, grounded.groundeds is true and robercar
        // is over 5 units above the car; every other case writes unlock.
        if (checklook.name == "lock")
        {
            if (grounded.groundeds)
            {
                if (r2.transform.position.y > CarTransform.position.y + 5)
                {
                    pivot.gameObject.tag = "lock";
                }
                else
                {
                    pivot.gameObject.tag = "unlock";
                }
            }
            else
            {
                pivot.gameObject.tag = "unlock";
            }
        }
        else
        {
            pivot.gameObject.tag = "unlock";
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
