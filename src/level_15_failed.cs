using UnityEngine;

public class level_15_failed : MonoBehaviour {

	public GameObject civil_victim;
	public GameObject civil_perpetrator;
	bool temp;
	bool check = true;
	// Use this for initialization
	void Start () {
		check = true;
		temp = false;
	}
	
	// Update is called once per frame
	void Update () {
		// The victim is checked first, so if both vanish in one frame the mission fails.
		if (check) {
			if (civil_victim == null && !temp) {
				temp = true;
				check = false;
				PlayerPrefs.SetString ("level_failed_complete", "failed");
			}
			if (civil_perpetrator == null && !temp) {
				temp = true;
				check = false;
				PlayerPrefs.SetString ("level_failed_complete", "complete");
			}
		}
	}
}
