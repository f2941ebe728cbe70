/*
 * Runs a bomb scene in which five civilians idle in talk animations and the outcome goes to the
 * level_failed_complete PlayerPrefs key. Update polls for a result: complete when civil_enemy is
 * destroyed without level_12_failed.hit_bomb set, or failed when a civilian after index 0 is gone.
 * A civil_enemy trigger contact activates the gun and plays the boom animation. Three seconds
 * later every civilian and the enemy are replaced by ragdolls and both explosions are shown, and
 * failed is written three seconds after that.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class level_12 : MonoBehaviour {
	public GameObject[] civil;
	public GameObject[] civil_ragdols;
	public GameObject civil_enemy;
	public GameObject civil_enemy_ragdoll;
	public GameObject goal_1;
	public GameObject gun;
	public GameObject Explosion;
	public GameObject Explosion_2;
	/// <summary>
	/// check stops Update polling after a result; result_written blocks a second result within the same
	/// frame.
	/// </summary>
	bool check;
	bool result_written;

	// Use this for initialization
	void Start () {
		Explosion.SetActive (false);
		Explosion_2.SetActive (false);
		gun.SetActive (false);
		check = true;
		result_written = false;
		for (int i = 0; i < civil.Length; i++) {
			civil [i].GetComponent<UnityEngine.AI.NavMeshAgent> ().enabled = false;
		}
		// Needs at least five civilians, since indices 0 to 4 are used directly.
		civil [0].GetComponent<Animator> ().SetBool ("talk", true);
		civil [1].GetComponent<Animator> ().SetBool ("cell_talk", true);
		civil [2].GetComponent<Animator> ().SetBool ("talk", true);
		civil [3].GetComponent<Animator> ().SetBool ("talk", true);
		civil [4].GetComponent<Animator> ().SetBool ("cell_talk", true);
	}
	
	// Update is called once per frame
	void Update () {
		if (check) {
			if (civil_enemy == null && level_12_failed.hit_bomb == false && result_written == false ) {
				result_written = true;
				check = false;
				PlayerPrefs.SetString ("level_failed_complete", "complete");
			}
			// A destroyed GameObject compares equal to null in Unity, so a removed civilian ends
			// polling with failed.
			for (int i = 1; i < civil.Length; i++) {
				if (civil [i] == null && result_written == false) {
					result_written = true;
					check = false;
					PlayerPrefs.SetString ("level_failed_complete", "failed");
				}
			}
		}
	}

	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "civil_enemy"){
			gun.SetActive (true);
			civil_enemy.GetComponent<Animator> ().SetBool ("boom", true);
			civil_enemy.GetComponent<UnityEngine.AI.NavMeshAgent> ().enabled = false;
			StartCoroutine ("blast");
		}
	}

	IEnumerator blast(){
		yield return new WaitForSeconds (3);
		for (int i = 0; i < civil.Length; i++) {
			// civil_ragdols must be at least as long as civil, and the two are matched by index.
			Instantiate(civil_ragdols[i], civil[i].transform.position, civil[i].transform.rotation);
			civil [i].SetActive (false);
		}
		Instantiate(civil_enemy_ragdoll, civil_enemy.transform.position, civil_enemy.transform.rotation);
		civil_enemy.SetActive (false);
		Explosion.SetActive (true);
		Explosion_2.SetActive (true);
		StartCoroutine ("fail_after_blast");
	}
	IEnumerator fail_after_blast(){
		yield return new WaitForSeconds (3);
		PlayerPrefs.SetString ("level_failed_complete", "failed");
	}
}
