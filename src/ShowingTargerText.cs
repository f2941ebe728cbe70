using UnityEngine;
using UnityEngine.UI;

public class ShowingTargerText : MonoBehaviour {

    public Text TargetText;
    public string[] Texts;

	// Use this for initialization
	void Start () {
        // Texts must have an entry for every value "level_num" can take.
        TargetText.text = Texts[PlayerPrefs.GetInt("level_num")];
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
