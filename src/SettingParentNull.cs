using UnityEngine;

public class SettingParentNull : MonoBehaviour {

    public float Time;

	// Use this for initialization
	void Start () {
        // Detaches the object after Time seconds, so it stops following its parent.
        Invoke("DetachFromParent", Time);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void DetachFromParent()
    {
        gameObject.transform.parent = null;
    }
}
