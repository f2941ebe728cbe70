using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;


public class ShowBanner : MonoBehaviour {

	// Use this for initialization
	void Start () {
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
