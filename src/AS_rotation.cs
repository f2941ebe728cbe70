using UnityEngine;

public class AS_rotation : MonoBehaviour {
        public Vector3 Speed;
    // Use this for initialization
    
    	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Looks up the canvas every frame. Speed is added per frame, so the spin rate follows the
		// frame rate.
		if((GameObject.Find("Canvas Of Panels").GetComponent<pause_game>().PauseFlag)!=true)
		{
		transform.Rotate(Speed);
		  
		}
	}
}
