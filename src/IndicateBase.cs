using UnityEngine;

public class IndicateBase : MonoBehaviour {
	bool lookAtBase;
	GameObject LookAtMe;
	// Use this for initialization
	void Start () {

		// Assumes one object tagged Base exists at start; LookAt uses it every frame.
		LookAtMe = GameObject.FindGameObjectWithTag ("Base");

		lookAtBase = true;
	}
	
	// Update is called once per frame
	void Update () {
		if (lookAtBase) {
			transform.LookAt (LookAtMe.transform);
		}
	}

	/// <summary>
	/// Reaching anything tagged Base removes the arrow; Update stops aiming first so no further
	/// LookAt runs.
	/// </summary>
	public void OnTriggerStay(Collider other) {
		if (other.CompareTag ("Base")) {
			lookAtBase = false;
			Destroy (this.gameObject);
		}
	}
}
