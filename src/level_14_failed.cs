using UnityEngine;

/// <summary>
/// Losing any civilian fails, losing the thief completes; a car entering the trigger also fails.
/// </summary>
public class level_14_failed : MonoBehaviour {

	public GameObject civil_red;
	public GameObject civil_blue;
	public GameObject civil_green;
	public GameObject thief;
	bool temp;
	bool check = true;
	// Use this for initialization
	void Start () {
		check = true;
		temp = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (check) {
			// Civilians are checked before the thief, so same-frame losses count as failure.
			if (civil_red == null && !temp) {
				temp = true;
				check = false;
				PlayerPrefs.SetString ("level_failed_complete", "failed");
			}
			if (civil_green == null && !temp) {
				temp = true;
				check = false;				
				PlayerPrefs.SetString ("level_failed_complete", "failed");
			}
			if (civil_blue == null && !temp) {
				temp = true;
				check = false;				
				PlayerPrefs.SetString ("level_failed_complete", "failed");
			}	
			if (thief == null && !temp) {
				temp = true;
				check = false;				
				PlayerPrefs.SetString ("level_failed_complete", "complete");
			}	
		}
	}

	void OnTriggerEnter(Collider col)
	{		
		if (col.gameObject.CompareTag ("car") && !temp)
		{
			temp = true;					
			PlayerPrefs.SetString("level_failed_complete","failed");
		}
	}
}
