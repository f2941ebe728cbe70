using UnityEngine;

public class level_13 : MonoBehaviour {
	public GameObject male;
	public GameObject male_ragdoll;
	public Animator female2;
	// Use this for initialization
	void Start () {
		male.GetComponent<Animator> ().SetBool ("villian", true);
		female2.SetBool ("victim", true);
	}

	// Update is called once per frame
	void Update () {
		// Consumes the shared flag so each body hit triggers the run once.
		if (Hit_Body.body_shot) {
			Hit_Body.body_shot = false;
			female2.SetBool ("hostage_run", true);
		}
	}
}
