/*
 * Writes failed if any of the three civilians is destroyed or a car enters the trigger, and
 * complete if the thief is destroyed. Only the first outcome is stored.
 */
using UnityEngine;

public class level_14_failed : MonoBehaviour {

	public GameObject civil_red;
	public GameObject civil_blue;
	public GameObject civil_green;
	public GameObject thief;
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
			// Tested in order red, green, blue, then thief; result_written blocks the later
			// checks, so a civilian loss in the same frame as the thief outranks complete.
			if (civil_red == null && !result_written) {
				result_written = true;
				check = false;
				PlayerPrefs.SetString ("level_failed_complete", "failed");
			}
			if (civil_green == null && !result_written) {
				result_written = true;
				check = false;				
				PlayerPrefs.SetString ("level_failed_complete", "failed");
			}
			if (civil_blue == null && !result_written) {
				result_written = true;
				check = false;				
				PlayerPrefs.SetString ("level_failed_complete", "failed");
			}	
			if (thief == null && !result_written) {
				result_written = true;
				check = false;				
				PlayerPrefs.SetString ("level_failed_complete", "complete");
			}	
		}
	}

	void OnTriggerEnter(Collider col)
	{		
		// Leaves check on, but result_written already stops Update from writing anything else.
		if (col.gameObject.CompareTag ("car") && !result_written)
		{
			result_written = true;					
			PlayerPrefs.SetString("level_failed_complete","failed");
		}
	}
}
