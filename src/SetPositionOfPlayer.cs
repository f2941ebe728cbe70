using UnityEngine;

public class SetPositionOfPlayer : MonoBehaviour {

    public Transform[] LevelPositions;
    public GameObject player;

	// Use this for initialization
	void Start () 
    {
        // The "level_num" index must be smaller than LevelPositions.Length, or the array access
        // throws.
        player.transform.position = LevelPositions[PlayerPrefs.GetInt("level_num")].transform.position;
        player.transform.eulerAngles = LevelPositions[PlayerPrefs.GetInt("level_num")].transform.eulerAngles;
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
