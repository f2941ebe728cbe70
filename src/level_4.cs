using UnityEngine;

public class level_4 : MonoBehaviour {

	// Use this for initialization
	void Awake () {

	}

	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Tag is tested but nothing happens on a match.
	/// </summary>
	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "civil_enemy") {

		}
	}
}
