/*
 * Stages a briefcase deal. Two walkers start moving in Start, and a Civilian trigger contact turns
 * them to fixed yaws and starts the handshake. Twelve seconds later the briefcase and goal objects
 * swap from index 0 to index 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class level_5 : MonoBehaviour {
	public Animator[] animate;
	public GameObject[] civilians;
	public GameObject[] goal;
	public GameObject[] brief_case;

	// Use this for initialization
	void Awake () {
		
	}
	void Start () {
		// Static fields keep their values across scene reloads, so they are reset at each level
		// start.
		level_5_failed.deal_pending = true;
		level_5_failed.deal_done = false;
		animate[0].SetBool ("walk", true);
		animate[1].SetBool ("walk", true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider col){
		if (col.gameObject.CompareTag ("Civilian")) {

			civilians [0].transform.eulerAngles = new Vector3(0f, 90f, 0f);
			civilians [1].transform.eulerAngles = new Vector3(0f, -90f, 0f);

			animate[0].SetBool ("waitshift", true);
			animate[1].SetBool ("waitshift", true);

			animate[0].SetBool ("hand_shake", true);
			animate[1].SetBool ("hand_shake", true);

			StartCoroutine("Wait");
		}
	}
	IEnumerator Wait() {
		yield return new WaitForSeconds (12);
		// Only the first animator gets shaking_hands_done, while the second just leaves hand_shake
		// and keeps waitshift set.
		animate[0].SetBool ("waitshift", false);
		animate[0].SetBool ("hand_shake", false);
		animate[0].SetBool ("shaking_hands_done", true);

		animate[1].SetBool ("hand_shake", false);

		brief_case [0].SetActive (false);
		brief_case [1].SetActive (true);
		goal [1].SetActive (true);
		goal [0].SetActive (false);
	}
}
