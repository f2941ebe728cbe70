using UnityEngine;

/// <summary>
/// Alerts the parent Enemy when its forward ray first sees the Player or when a bullet enters its
/// trigger.
/// </summary>
public class DetectAndAlert : MonoBehaviour {

    public int distance = 100;



    void Update () {

        RaycastHit hit;

        Vector3 fwd = transform.TransformDirection(Vector3.forward);
        Debug.DrawRay(transform.position, fwd * distance, Color.red);

        // The ray stops at the first collider within distance, so anything in front of the Player
        // blocks the sighting.
        if (Physics.Raycast(transform.position, fwd, out hit, distance))
        {
            if (hit.collider.CompareTag("Player") || hit.collider.tag == "Player")
            {

                GetComponentInParent<Enemy> ().AlertEnemy ();
                // One sighting starts the chase; the detector then stops casting, so the Enemy fires once
                // and not every frame.
                enabled = false;
            }
        }

    }

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Bullet")
        {
            GetComponentInParent<Enemy> ().AlertEnemy ();
            
        }
    }

}
