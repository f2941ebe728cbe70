/*
 * Each frame a forward ray up to distance units is cast and drawn in the editor. A Terrorist hit
 * alerts the parent Enemy_2 and removes this object, so it casts no more. Any Bullet-tagged
 * collider entering the trigger alerts it as well.
 */
using UnityEngine;

/// <summary>
/// Sighting a Terrorist alerts the parent Enemy_2 once, then this detector destroys itself.
/// </summary>
public class DetectAndAlert1 : MonoBehaviour {

    public int distance = 100;



    void Update () {

        RaycastHit hit;

        Vector3 fwd = transform.TransformDirection(Vector3.forward);
        Debug.DrawRay(transform.position, fwd * distance, Color.red);

        if (Physics.Raycast(transform.position, fwd, out hit, distance) && hit.collider.CompareTag("Terrorist"))
        {
            

                GetComponentInParent<Enemy_2> ().AlertEnemy ();

            // Destroying the detector after alerting keeps the ray from re-alerting Enemy_2 on
            // later frames.
            Destroy(gameObject);

        }

    }

    void OnTriggerEnter(Collider col)
    {
        // No once-only guard here: every bullet entry calls AlertEnemy again.
        if (col.gameObject.tag == "Bullet") {
            GetComponentInParent<Enemy_2> ().AlertEnemy ();
        }
    }

}
