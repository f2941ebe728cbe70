/*
 * Fires on a repeating cycle. Update starts the Wait coroutine whenever fire is set. The coroutine
 * plays the Fire animation, waits one second, spawns and pushes a bullet, then sets fire again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class gunNewBehaviourScript : MonoBehaviour {

	public GameObject bullet;
	public GameObject start_point;
	public Animator anim;
	public float bullet_force;
	bool fire = true;
	// Use this for initialization
	void Start () {
		fire = true;
	}

	// Update is called once per frame
	void Update () {
		if (fire) {
			StartCoroutine ("Wait");
			// Cleared in the same frame, so only one Wait runs at a time until it finishes.
			fire = false;
		}
	}

	IEnumerator Wait(){
		anim.SetBool ("Fire", true);
		yield return new WaitForSeconds (1);
		GameObject bullet_instantiate = Instantiate (bullet, start_point.transform.position, start_point.transform.rotation);
		Rigidbody bullet_body = bullet_instantiate.GetComponent<Rigidbody>();
		bullet_body.AddForce(this.transform.forward * bullet_force);
		anim.SetBool ("Fire", false);
		fire = true;
	}
}
