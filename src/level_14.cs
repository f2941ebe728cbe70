/*
 * Drives a robbery run. Each time this object enters a bank trigger, the civilian is turned to yaw
 * 0, the carried sack is hidden and the next sacks entry is shown. On the fourth entry the
 * civilian is swapped for car_civilian and Update starts driving the car.
 */
using UnityEngine;

public class level_14 : MonoBehaviour {

	public Animator anim;
	public GameObject Civilian;
	public GameObject car_civilian;
	public GameObject Sack;
	public GameObject[] sacks;
	public GameObject car;
	public GameObject FL;
	public GameObject FR;
	public GameObject RL;
	public GameObject RR;
	public Rigidbody rb;
	public int count;
	int sack_index;
	bool check;
	// Use this for initialization
	void Start () {

		rb = car.GetComponent<Rigidbody> ();
		count = 0;
		sack_index = 0;
		anim.SetBool ("box_jog", true);
		check = false;
	}

	// Update is called once per frame
	public int force = 1110;
	void Update () {
		if (check) {
			// Moves 10 units per second along the car's local forward, and each wheel turns 1000
			// degrees per second.
			car.transform.Translate (Vector3.forward * Time.deltaTime * 10);
			FL.transform.Rotate (Time.deltaTime * 1000, 0, 0);
			FR.transform.Rotate (Time.deltaTime * 1000, 0, 0);
			RL.transform.Rotate (Time.deltaTime * 1000, 0, 0);
			RR.transform.Rotate (Time.deltaTime * 1000, 0, 0);
		}
	}
	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "bank") {
			this.Civilian.transform.eulerAngles = new Vector3 (this.Civilian.transform.eulerAngles.x, 0, this.Civilian.transform.eulerAngles.z);
			Sack.SetActive (false);
			if (count < 3) {
				sacks [sack_index].SetActive (true);
			}
			if (count == 3) {
				this.Civilian.SetActive (false);
				car_civilian.SetActive (true);
				check = true;
			}
			sack_index++;
			count++;
		}
	}
}
