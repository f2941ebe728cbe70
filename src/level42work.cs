using UnityEngine;
using UnityEngine.UI;

public class level42work : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update ()
    {
        // Shows the saved total score every frame.
        mission_briefing_script.instance.score_text.GetComponent<Text>().enabled = true;
        mission_briefing_script.instance.score_text.text = "得分 " + PlayerPrefs.GetInt("total_score");
	}
}
