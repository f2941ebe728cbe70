using UnityEngine;

public class level_2 : MonoBehaviour {

	public GameObject p1;
	public GameObject p2;
	// Use this for initialization
	void Start () {
		// p2 stays hidden until a civilian enters, then replaces p1.
		p2.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		 
	}
	void OnTriggerEnter(Collider col){
		if (col.gameObject.CompareTag ("Civilian")) {
			p1.SetActive (false);
			p2.SetActive (true);
		}
	}
}
