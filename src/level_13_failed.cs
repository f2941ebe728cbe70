/*
 * Writes the result once, when the first watched object is destroyed: civil gives failed, villian
 * gives complete.
 */
using UnityEngine;

public class level_13_failed : MonoBehaviour {

	public GameObject civil;
	public GameObject villian;
	bool result_written;
	bool check = true;
	// Use this for initialization
	void Start () {
		check = true;
		result_written = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (check) {
			// Civil is tested first, so if both vanish in the same frame the result is failed.
			if (civil == null && !result_written) {
				result_written = true;
				check = false;
				PlayerPrefs.SetString ("level_failed_complete", "failed");
			} else if (villian == null && !result_written) {
				result_written = true;
				check = false;
				PlayerPrefs.SetString ("level_failed_complete", "complete");
			}
		}
	}
}
