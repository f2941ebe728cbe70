/*
 * On each bank trigger entry, turns the civilian to yaw -180 and shows the carried Sack. The first
 * three entries also hide Sacks[0], [1] and [2] in turn, and later entries hide nothing.
 */
using UnityEngine;

public class level_14_1 : MonoBehaviour {

	public Animator anim;
	public GameObject Civilian;
	public GameObject Sack;
	public GameObject[] Sacks;
	int sacks_taken;
	// Use this for initialization
	void Start () {
		sacks_taken = 0;
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "bank") {
			this.Civilian.transform.eulerAngles = new Vector3 (this.Civilian.transform.eulerAngles.x, -180, this.Civilian.transform.eulerAngles.z);
			Sack.SetActive (true);
			if (sacks_taken < 3) {
				Sacks [sacks_taken].SetActive (false);
				sacks_taken++;
			}
		}
	}
}
