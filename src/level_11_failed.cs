/*
 * Watches whether civil1 has been destroyed and writes the level result to PlayerPrefs once. It
 * writes complete if a Rope trigger was entered first, and failed if civil1 vanished before that.
 */
using UnityEngine;

public class level_11_failed : MonoBehaviour {

	public GameObject civil1;

	bool rope_reached ;
	bool result_written;
	bool before_rope = true;
	// Use this for initialization
	void Start () {
		before_rope = true;
		rope_reached = false;
		result_written = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (rope_reached) {
			// The rope branch wins as soon as rope_reached is set; result_written then also blocks
			// the before-rope branch.
			if (civil1 == null && !result_written) {
				result_written = true;
				rope_reached = false;
				PlayerPrefs.SetString ("level_failed_complete","complete");
			}

		} else {
			if(before_rope)
			{
				if (civil1 == null && !result_written) {
					result_written = true;
					before_rope=false;
					PlayerPrefs.SetString ("level_failed_complete","failed");
				}
			}
		}

	}



	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.CompareTag("Rope"))
		{
			// Only switches branches for Update; no result is written here.
			rope_reached=true;	
		}
	}
}
