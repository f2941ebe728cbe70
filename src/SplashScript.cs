using UnityEngine;

public class SplashScript : MonoBehaviour {

    public GameObject SplashImage;

	// Use this for initialization
	void Start ()
    {
        LoadMenuLater();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void LoadMenuLater()
    {
        // Loads "Menu Scene" by name two seconds after start.
        Invoke("LoadMenu",2);
    }

    void LoadMenu()
    {
        Application.LoadLevel("Menu Scene");
    }

}
