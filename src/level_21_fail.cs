/*
 * Sets the level_failed_complete PlayerPrefs key. It is complete once looch is destroyed, and
 * failed once civil_man is destroyed or a civil_enemy enters this trigger. result_written lets
 * only the first result stand.
 */
using UnityEngine;

public class level_21_fail : MonoBehaviour {

	public GameObject looch;
	public GameObject civil_man;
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
			if (looch == null && result_written == false) {
				result_written = true;
				check = false;
				PlayerPrefs.SetString ("level_failed_complete", "complete");
			}
			if (civil_man == null && result_written == false ) {
				result_written = true;
				check = false;
				PlayerPrefs.SetString ("level_failed_complete", "failed");
			}
		}
	}

	void OnTriggerEnter(Collider col){
		// Does not clear check, so Update keeps polling but cannot overwrite the result.
		if (col.gameObject.tag == "civil_enemy" && result_written == false) {
			result_written = true;
			PlayerPrefs.SetString ("level_failed_complete", "failed");
		}
	}
}
