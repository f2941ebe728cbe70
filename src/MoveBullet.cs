using UnityEngine;

public class MoveBullet : MonoBehaviour {

	// Use this for initialization
	void Start () {

        // Lifetime cap of 2.5 s; at 15 units per second a bullet travels at most about 37.5 units.
        Destroy (this.gameObject, 2.5f);
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate (Vector3.forward * Time.deltaTime*15.0f);
	}
    void OnTriggerEnter (Collider other)
    {
        // Only an object named exactly "Trigger" destroys the bullet; other colliders let it pass.
        if (other.name.Equals("Trigger")) {

            // Disabling the collider first keeps it from firing further triggers before the
            // destroy at frame end.
            GetComponent<BoxCollider>().enabled = false;
            float temp = Random.value; 
            Destroy(this.gameObject);

        }

        
      
    }
}
