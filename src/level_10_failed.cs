using UnityEngine;

/// <summary>
/// Completes the mission once civil is destroyed; this script never writes a failure.
/// </summary>
public class level_10_failed : MonoBehaviour {

	public GameObject civil;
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
			// Unity's == reports a destroyed object as null, so this fires after destruction.
			if (civil == null && !result_written) {
				result_written = true;
				check = false;
				PlayerPrefs.SetString ("level_failed_complete", "complete");
			}
		}
	}
			
}
