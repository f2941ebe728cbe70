using UnityEngine;

public class level_15 : MonoBehaviour {

	public Animator animvictim;
	public Animator animvillian;
	// Use this for initialization
	void Start () {
		// Both poses are set once at start; nothing here changes them.
		animvictim.SetBool ("pray",true);
		animvillian.SetBool ("aim",true);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
