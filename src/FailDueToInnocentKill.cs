/*
 * On the first frame this object's DamageManager hp is at or below zero, reports mission failure
 * through the GameStat on "Weltarex Script", and does so once.
 */
using UnityEngine;

public class FailDueToInnocentKill : MonoBehaviour
{
    public bool flag;
    // Start is called before the first frame update
    void Start()
    {
        flag = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (flag)
        {
            if (gameObject.GetComponent<DamageManager>().hp <= 0)
            {
                // During the first tutorial run (level 0, with user and Tutorial_lvl1 both 0), the
                // tutorial object is hidden before failing.
                if (PlayerPrefs.GetInt("level_num") == 0 && PlayerPrefs.GetInt("user") == 0 && PlayerPrefs.GetInt("Tutorial_lvl1") == 0)
                {
                    mission_briefing_script.instance.tutorial_gameobject.SetActive(false);
                }
                GameObject.Find("Weltarex Script").GetComponent<GameStat>().FailFun();
                flag = false;
            }
        }
    }
}
