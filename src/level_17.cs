using UnityEngine;

public class level_17 : MonoBehaviour {
	public GameObject civil_security;
	public GameObject civil_gangster;
	bool temp;
	bool check = true;
	// Use this for initialization
	void Start () {
		check = true;
		temp = false;
	}
	
	// Update is called once per frame
	void Update () {
		// If both die in one frame, complete wins because it is checked first and temp blocks the
		// second.
		if (check) {
			if (civil_gangster == null && temp == false) {
				check = false;
				temp = true;
				PlayerPrefs.SetString ("level_failed_complete", "complete");
			}
			if (civil_security == null && temp==false ) {
				check = false;
				temp = true;
				PlayerPrefs.SetString ("level_failed_complete", "failed");
			}
		}
	}
}
