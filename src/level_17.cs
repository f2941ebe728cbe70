using UnityEngine;

public class level_17 : MonoBehaviour {
	public GameObject civil_security;
	public GameObject civil_gangster;
	bool result_written;
	bool check = true;
	// Use this for initialization
	void Start () {
		check = true;
		result_written = false;
	}
	
	// Update is called once per frame
	void Update () {
		// If both die in one frame, complete wins because it is checked first and result_written blocks the
		// second.
		if (check) {
			if (civil_gangster == null && result_written == false) {
				check = false;
				result_written = true;
				PlayerPrefs.SetString ("level_failed_complete", "complete");
			}
			if (civil_security == null && result_written==false ) {
				check = false;
				result_written = true;
				PlayerPrefs.SetString ("level_failed_complete", "failed");
			}
		}
	}
}
