using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;


public class AnalyticScript : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {
        // level_num is zero-based and the event uses a one-based index, so level_num 0 sends
        // "Level_1_Start_v45".
        OnCheck_LevelAnalytics(PlayerPrefs.GetInt("level_num") + 1);
    }

    public void LevelStartAnalytic()
    {
    }

    public void OnCheck_LevelAnalytics(int levelIndex)
    {
        string eventname = "Level_" + levelIndex + "_Start_v45";
        Dictionary<string, object> eventdata = new Dictionary<string, object>();
        eventdata.Add("level_index", levelIndex);
        Analytics.CustomEvent(eventname, eventdata);
    }

    // Update is called once per frame
    void Update()
    {
    }
}
