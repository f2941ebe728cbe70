/*
 * Scripts a rope-and-cabin sequence. Touching a Rope swaps rope object rp1 for rp2 and starts the
 * climb animation. Touching a Civilian starts a timed handover that swaps ch1 for ch2 after 17
 * seconds and writes failed 12 seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class level_11 : MonoBehaviour {
	public Animator anim; 
	public GameObject ch1;
	public GameObject ch2;
	public GameObject rp1;
	public GameObject rp2;
	public GameObject cabin;
	// Use this for initialization
	void Start () {
		rp1.SetActive (true);
		rp2.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {

	}

	void OnTriggerEnter(Collider col){
		if (col.gameObject.CompareTag ("Rope")) {
			rp2.SetActive (true);
			rp1.SetActive (false);
			anim.SetBool ("rope_climb", true);

		}

		if (col.gameObject.CompareTag ("Civilian")) {
			StartCoroutine ("swap_characters");
		}
	}

	IEnumerator swap_characters(){
		// Both colliders are disabled first, so further trigger contacts cannot start the
		// coroutine again.
		GetComponent<BoxCollider> ().enabled = false;
		cabin.GetComponent<BoxCollider> ().enabled = false;
		yield return new WaitForSeconds (17);
		ch1.SetActive (false);
		rp2.SetActive (false);
		ch2.SetActive (true);
		StartCoroutine ("fail_after_delay");
	
	}
	IEnumerator fail_after_delay(){
		yield return new WaitForSeconds (12);
		PlayerPrefs.SetString ("level_failed_complete", "failed");
	}
}
