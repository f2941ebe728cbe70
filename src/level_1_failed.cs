using UnityEngine;

/// <summary>
/// Writes the result to the level_failed_complete PlayerPrefs key once: losing civil_red completes,
/// losing green or blue fails.
/// </summary>
public class level_1_failed : MonoBehaviour {

	public GameObject civil_red;
	public GameObject civil_blue;
	public GameObject civil_green;
	bool result_written;
	bool check = true;
	// Use this for initialization
	void Start () {
		check = true;
		result_written = false;
	}
	
	// Update is called once per frame
	void Update () {
		// Order is red, green, blue; if several vanish in one frame, red wins because result_written blocks
		// the rest.
		if (check) {
			if (civil_red == null && !result_written) {
				check = false;
				result_written = true;					
				PlayerPrefs.SetString ("level_failed_complete", "complete");
			}
			if (civil_green == null && !result_written) {
				check = false;
				result_written = true;					
				PlayerPrefs.SetString ("level_failed_complete", "failed");
			}
			if (civil_blue == null && !result_written) {
				check = false;
				result_written = true;					
				PlayerPrefs.SetString ("level_failed_complete", "failed");
			}
		}
	}

	void OnTriggerEnter(Collider col)
	{		
		// A civil_enemy entering fails the mission unless a result was already written.
		if (col.gameObject.tag == "civil_enemy" && !result_written)
		{
			result_written = true;					
			PlayerPrefs.SetString("level_failed_complete","failed");
		}
	}
}
