using UnityEngine;

public class OnBlood : MonoBehaviour {

    public float Time;
    public GameObject blood;

	// Use this for initialization
	void Start () {
	    Invoke("ShowBlood", Time);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void ShowBlood()
    {       
        // Blood appears only if the key exists, whatever value it holds.
        if (PlayerPrefs.HasKey("BloodNoBan"))
        {
            blood.SetActive(true);
        }
    }
}
