/*
 * Sets the level's enemy count from the saved level index in Awake and decides each frame when the
 * mission is complete. DecreaseCounter instances lower TotalEnemies as enemies die and may set the
 * static score flag. For score-based missions Update completes on that flag while enemies remain.
 * Otherwise, once the count is at or below zero, it applies the mission type's condition from
 * mission_initial_work before calling GameStat.CompleteFun. flag lets only one of these paths run,
 * and only once.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class EnemyCounter : MonoBehaviour
{
    // the static instance of this script
    public static EnemyCounter instance;
    /// <summary>
    /// DecreaseCounter lowers this through a GameObject.Find lookup of "Weltarex Script", not
    /// through instance. Update treats any value at or below zero as all enemies dead.
    /// </summary>
    public int TotalEnemies;
    /// <summary>
    /// Set true in Start and cleared by whichever completion path runs first.
    /// </summary>
    public bool flag; 

    // Number of enemies the mission originally has
    public int a;


    // Awake instead of Start, so the initialization depending on this script's count runs later
    void Awake()
    {
        instance = this;
        // The level indices tested are distinct, so at most one branch sets the count. Example:
        // level_num 4 gives 3 enemies. Indices 18, 19, 21, 22, negatives and values above 48 match
        // nothing and leave TotalEnemies at its Inspector value.
        if (PlayerPrefs.GetInt("level_num") == 0)
        {
            TotalEnemies = 1;
        }
        if (PlayerPrefs.GetInt("level_num") == 1)
        {
            TotalEnemies = 1;
        }
        if (PlayerPrefs.GetInt("level_num") == 2)
        {
            TotalEnemies = 1;
        }
        if (PlayerPrefs.GetInt("level_num") == 3)
        {
            TotalEnemies = 1;
        }
        if (PlayerPrefs.GetInt("level_num") == 4)
        {
            TotalEnemies = 3;
        }
        if (PlayerPrefs.GetInt("level_num") == 5)
        {
            TotalEnemies = 1;
        }
        if (PlayerPrefs.GetInt("level_num") == 6)
        {
            TotalEnemies = 1;
        }
        if (PlayerPrefs.GetInt("level_num") == 7)
        {
            TotalEnemies = 1;
        }
        if (PlayerPrefs.GetInt("level_num") == 8)
        {
            TotalEnemies = 2;
        }
        if (PlayerPrefs.GetInt("level_num") == 9)
        {
            TotalEnemies = 1;
        }
        if (PlayerPrefs.GetInt("level_num") == 10)
        {
            TotalEnemies = 1;
        }
        if (PlayerPrefs.GetInt("level_num") == 11)
        {
            TotalEnemies = 1;
        }
        if (PlayerPrefs.GetInt("level_num") == 12)
        {
            TotalEnemies = 3;
        }
        if (PlayerPrefs.GetInt("level_num") == 13)
        {
            TotalEnemies = 1;
        }
        if (PlayerPrefs.GetInt("level_num") == 14)
        {
            TotalEnemies = 1;
        }
        if (PlayerPrefs.GetInt("level_num") == 15)
        {
            TotalEnemies = 1;
        }
        if (PlayerPrefs.GetInt("level_num") == 16)
        {
            TotalEnemies = 2;
        }
        if (PlayerPrefs.GetInt("level_num") == 17)
        {
            TotalEnemies = 1;
        }
        if (PlayerPrefs.GetInt("level_num") == 20)
        {
            TotalEnemies = 3;
        }
        if (PlayerPrefs.GetInt("level_num") == 23)
        {
            TotalEnemies = 4;
        }
        if (PlayerPrefs.GetInt("level_num") == 24)
        {
            TotalEnemies = 2;
        }
        if (PlayerPrefs.GetInt("level_num") == 25)
        {
            TotalEnemies = 2;
        }
        if (PlayerPrefs.GetInt("level_num") == 26)
        {
            TotalEnemies = 3;
        }
        if (PlayerPrefs.GetInt("level_num") == 27)
        {
            TotalEnemies = 2;
        }
        if (PlayerPrefs.GetInt("level_num") == 28)
        {
            TotalEnemies = 5;
        }
        if (PlayerPrefs.GetInt("level_num") == 29)
        {
            TotalEnemies = 5;
        }
        if (PlayerPrefs.GetInt("level_num") == 30)
        {
            TotalEnemies = 1;
        }
        if (PlayerPrefs.GetInt("level_num") == 31)
        {
            TotalEnemies = 1;
        }
        if (PlayerPrefs.GetInt("level_num") == 32)
        {
            TotalEnemies = 1;
        }
        if (PlayerPrefs.GetInt("level_num") == 33)
        {
            TotalEnemies = 3;
        }
        if (PlayerPrefs.GetInt("level_num") == 34)
        {
            TotalEnemies = 4;
        }
        if (PlayerPrefs.GetInt("level_num") == 35)
        {
            TotalEnemies = 1;
        }
        if (PlayerPrefs.GetInt("level_num") == 36)
        {
            TotalEnemies = 1;
        }
        if (PlayerPrefs.GetInt("level_num") == 37)
        {
            TotalEnemies = 3;
        }
        if (PlayerPrefs.GetInt("level_num") == 38)
        {
            TotalEnemies = 1;
        }
        if(PlayerPrefs.GetInt("level_num") == 39)
        {
            TotalEnemies = 1;
        }
        if(PlayerPrefs.GetInt("level_num") == 40)
        {
            TotalEnemies = 8;
        }
        if(PlayerPrefs.GetInt("level_num") == 41)
        {
            TotalEnemies = 3;
        }
        if(PlayerPrefs.GetInt("level_num") == 42)
        {
            TotalEnemies = 1;
        }
        if(PlayerPrefs.GetInt("level_num") == 43)
        {
            TotalEnemies = 1;
        }
        if(PlayerPrefs.GetInt("level_num") == 44)
        {
            TotalEnemies = 4;
        }
        if(PlayerPrefs.GetInt("level_num") == 45)
        {
            TotalEnemies = 2;
        }
        if(PlayerPrefs.GetInt("level_num") == 46)
        {
            TotalEnemies = 5;
        }
        if(PlayerPrefs.GetInt("level_num") == 47)
        {
            TotalEnemies = 5;
        }
        if (PlayerPrefs.GetInt("level_num") == 48)
        {
            TotalEnemies = 6;
        }
        a = TotalEnemies;
    }
    void Start()
    {
        flag = true;
    }

    // Update is called once per frame
    void Update()
    {
        // A score-based mission can finish before all enemies die. Once any DecreaseCounter has
        // seen the required score, this path completes while TotalEnemies is still positive. It
        // calls halt_everyone before CompleteFun, which the zero-count path does not do.
        if (mission_initial_work.instance.score_based_level_check && TotalEnemies > 0 && flag)
        {
            if (DecreaseCounter.score_complete_check)
            {
                mission_initial_work.instance.halt_everyone();
                flag = false;
                print("complete");
                gameObject.GetComponent<GameStat>().CompleteFun();
            }
        }
        else if (TotalEnemies <= 0 && flag)
        {
            // Cleared before the mission checks. If the chosen condition is not met, CompleteFun
            // is not called here, and this branch never runs again.
            flag = false;
            //Complete Mission
            if (PlayerPrefs.GetInt("Tutorial_lvl3") == 0)
            {
                // Tutorial flags are set only while Tutorial_lvl3 is still 0. Finishing level
                // index 0 also sets user and Tutorial and sends a level-1 completion analytics
                // event.
                if (PlayerPrefs.GetInt("level_num") == 0)
                {
                    PlayerPrefs.SetInt("Tutorial_lvl1", 1);
                    PlayerPrefs.SetInt("user", 1);
                    PlayerPrefs.SetInt("Tutorial", 1);

                    string eventname = "Level_1_complete_v45";
                    Dictionary<string, object> eventdata = new Dictionary<string, object>();
                    eventdata.Add("complete", 1);
                    Analytics.CustomEvent(eventname, eventdata);
                }
                if (PlayerPrefs.GetInt("level_num") == 1)
                {
                    PlayerPrefs.SetInt("Tutorial_lvl2", 1);

                }
                if (PlayerPrefs.GetInt("level_num") == 2)
                {
                    PlayerPrefs.SetInt("Tutorial_lvl3", 1);
                }
            }

            // A score-based mission that reaches zero enemies still needs the saved total score to
            // meet the requirement.
            if (mission_initial_work.instance.score_based_level_check)
            {
                if (PlayerPrefs.GetInt("total_score") >= mission_initial_work.instance.score_required_val)
                {
                    gameObject.GetComponent<GameStat>().CompleteFun();
                }
            }
            else if (mission_initial_work.instance.headshot && mission_initial_work.instance.running_killing)
            {
                // Like the headshot-only and running-only missions below, more than required
                // headshots or running kills also pass.
                if (Gun.HeadshotCounter >= mission_initial_work.instance.head_shot_range && !Gun.Active && Gun.running_killing_counter >= mission_initial_work.instance.running_killing_number)
                {
                    // The combined mission needs all three conditions: enough headshots,
                    // Gun.Active false and enough running kills.
                    gameObject.GetComponent<GameStat>().CompleteFun();
                    print("comp headshot");
                }
            }
             else if (mission_initial_work.instance.headshot)
            {
                // A character-specific headshot mission ignores the headshot count. It compares
                // only the saved "person" string with the required name, and string.Compare
                // returns 0 on a match.
                if (mission_initial_work.instance.head_shot_char_specfic)
                {
                    if (string.Compare(PlayerPrefs.GetString("person"), mission_initial_work.instance.head_shot_char_name) == 0)
                    {
                        gameObject.GetComponent<GameStat>().CompleteFun();
                    }
                }
                else
                {
                    if (Gun.HeadshotCounter >= mission_initial_work.instance.head_shot_range)
                    {
                        gameObject.GetComponent<GameStat>().CompleteFun();
                        print("comp headshot");
                    }
                }

            }
            else if (mission_initial_work.instance.running_killing)
            {
                // A running mission needs Gun.Active to be false as well as enough running kills.
                if ((!Gun.Active) && (Gun.running_killing_counter >= mission_initial_work.instance.running_killing_number ))
                {
                    print("run_count" + Gun.running_killing_counter + "killing_number" + mission_initial_work.instance.running_killing_number);
                    gameObject.GetComponent<GameStat>().CompleteFun();
                    print("comp running");
                }
            }
            else
            {
                // A mission with none of these types completes as soon as the count reaches zero.
                gameObject.GetComponent<GameStat>().CompleteFun();
            }
        }
    }
}
