using UnityEngine;

public class ShowDetailPanal : MonoBehaviour {

    /// <summary>
    /// Guns is only assigned in the inspector.
    /// </summary>
    public GameObject[] Guns;

	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
