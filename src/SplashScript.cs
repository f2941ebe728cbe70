using UnityEngine;

public class SplashScript : MonoBehaviour {

    public GameObject SplashImage;

	// Use this for initialization
	void Start ()
    {
        MyFun();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void MyFun()
    {
        // Loads "Menu Scene" by name two seconds after start.
        Invoke("MyFun2",2);
    }

    void MyFun2()
    {
        Application.LoadLevel("Menu Scene");
    }

}
