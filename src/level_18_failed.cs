/*
 * Writes complete once both civil and civil_1 are destroyed. If a helicoptor-tagged collider
 * enters the trigger before that, failed is written instead, and it stays.
 */
using UnityEngine;

public class level_18_failed : MonoBehaviour {

	public GameObject civil;
	public GameObject civil_1;

	bool result_written ;
	bool check = true;
	// Use this for initialization
	void Start () {
		check = true;
		result_written = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (check) {
			// Needs both references null in the same check; one remaining civilian keeps waiting.
			if (civil == null && civil_1 == null && !result_written) {
				result_written = true;
				check = false;
				PlayerPrefs.SetString ("level_failed_complete", "complete");
			}
		}
	}

	void OnTriggerEnter(Collider col)
	{		
		if (col.gameObject.CompareTag ("helicoptor") && !result_written)
		{
			result_written = true;					
			PlayerPrefs.SetString("level_failed_complete","failed");
		}
	}
}
