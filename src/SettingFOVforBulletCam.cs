/*
 * Sets this camera's far clip plane from a per-level array on Start and enables the bullet's
 * AudioSource half a second later.
 */
using UnityEngine;

public class SettingFOVforBulletCam : MonoBehaviour {

    public float[] FOVForLevels;
    public GameObject Bullet;

	// Use this for initialization
	void Start () {
        // level_num1 must be a valid index into FOVForLevels.
        gameObject.GetComponent<Camera>().farClipPlane = FOVForLevels[PlayerPrefs.GetInt("level_num1")];
        Invoke("MyFun",0.05f);
        Invoke("EnableBulletAudio", 0.5f);
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    void MyFun()
    {
    }

    void EnableBulletAudio()
    {
        Bullet.GetComponent<AudioSource>().enabled = true;
    }
}
