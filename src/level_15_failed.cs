/*
 * Stores one result: failed when the victim is destroyed, complete when the perpetrator is.
 */
using UnityEngine;

public class level_15_failed : MonoBehaviour {

	public GameObject civil_victim;
	public GameObject civil_perpetrator;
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
			// The victim check runs first, so if both are destroyed in one frame the outcome is
			// failed.
			if (civil_victim == null && !result_written) {
				result_written = true;
				check = false;
				PlayerPrefs.SetString ("level_failed_complete", "failed");
			}
			if (civil_perpetrator == null && !result_written) {
				result_written = true;
				check = false;
				PlayerPrefs.SetString ("level_failed_complete", "complete");
			}
		}
	}
}
