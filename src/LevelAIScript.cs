/*
 * Runs stage-specific reactions for the current level and shows a warning panel. Start reads the
 * stored level index, adds one, and for results above 3 schedules the method named "Level" plus
 * that number after 0.01 s. It also schedules Warn at 0.5 s, so Warn runs after the level method
 * and can overwrite the label that method set. Most level methods call into
 * mission_initial_work.instance and write the label at WarningImage's child 0, then child 1. Fail,
 * Fail2 and Level9_2 end a stage through the GameStat component on "Weltarex Script".
 */
using UnityEngine;
using UnityEngine.UI;
using ControlFreak2;

public class LevelAIScript : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start, not Awake, so it is only set for this object once its Start has run.
    /// </summary>
    public static LevelAIScript instance;
    /// <summary>
    /// WarningImage must have child 0 holding child 1 with a Text and child 2, because the label
    /// and fail methods index those children without checks.
    /// </summary>
    public GameObject WarningImage,Player,FireButton;
    /// <summary>
    /// Static, so it survives scene reloads; Start resets it to false on each load.
    /// </summary>
    public static bool FireButtonOnFlag;
    float Dis1,Dis2,Dis3;
    // Start is called before the first frame update
    void Start()
    {
        instance = this;
        // The stored value is zero-based here, e.g. a stored 4 gives level_num 5, and Start then
        // schedules "Level5".
        int level_num=PlayerPrefs.GetInt("level_num")+1;
        Player=GameObject.FindGameObjectWithTag("PlayerCube");
        // Levels 1 to 3 are never scheduled from here, even though their methods exist.
        if(level_num>3)
        Invoke("Level"+level_num.ToString(),0.01f);
        // Runs regardless of level_num, after the scheduled level method.
        Invoke("Warn", 0.5f);
        FireButtonOnFlag = false;
    }

    public void Level1()
    {
        mission_initial_work.instance.panic_fun(); 
    }

    public void Level2()
    {
        mission_initial_work.instance.panic_fun();
    }

    public void Level3()
    {
        mission_initial_work.instance.panic_fun();
    }

    void Level4()
    {
        mission_initial_work.instance.run_fun();
    }

    void Level5()
    {
        // Triggers only while Gun.MissionDecided is still 0. Fail is scheduled first and the fire button
        // hidden so the player cannot finish the stage within the 2 s before it runs.
        if(Gun.MissionDecided==0)
        {
            Invoke("Fail",2f);
            FireButton.SetActive(false);
            mission_initial_work.instance.shoot_at_player_fun();
            WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Text>().text = "你被发现";
            WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Text>().color=Color.red;

        }
    }

    void Level6()
    {
        // Gun.ShotResult is read twice, before and after passive_enemy_death_fun, so that call can
        // change it between the two checks.
        if(Gun.ShotResult == 0)
        {
            // Fail2 checks Gun.MissionDecided again after 0.1 s and fails only if it is still 0.
            Invoke("Fail2",.1f);
        }
        // This is set before passive_enemy_death_fun runs, and the second ShotResult check comes
        // after that call.
        FireButton.GetComponent<TouchButton>().cantBeControlledDirectly = false;
        mission_initial_work.instance.passive_enemy_death_fun();
        if(Gun.ShotResult == 0)
        {
            WarningImage.transform.GetChild(0).GetChild(1).GetComponent<Text>().text = "人质被杀";
            WarningImage.transform.GetChild(0).GetChild(1).GetComponent<Text>().color = Color.red;
        }
    }

    void Level6_2()
    {

    }
    void Level7()
    {
         
    }
    void Level7_2()
    {

    }

    void Level8()
    {
        mission_initial_work.instance.run_fun();
    }

    void Level9()
    {
        // Gives the player 5 s, then Level9_2 fails the stage unless Gun.ShotResult has reached exactly
        // 4.
        Invoke("Level9_2",5f);
        // Level9_2 is scheduled even when this branch is skipped, so the 5 s check always runs.
        if(Gun.MissionDecided==0)
        {
            mission_initial_work.instance.shoot_at_player_fun();
            WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Text>().text = "你被发现";
            WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Text>().color=Color.red;

        }
    }

    void Level9_2()
    {
        // Any other count fails, e.g. 3 or 5; the fire button is hidden at once and Fail follows
        // 0.5 s later.
        if(Gun.ShotResult!=4)
        {
            Invoke("Fail", .5f);
            FireButton.SetActive(false);
        }
    }

    void Level10()
    {
        mission_initial_work.instance.run_fun();
    }

    void Level11()
    {
        // Sets the label only; no enemy behaviour is triggered for this level.
        WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Text>().text = "目标知道您的存在";
        WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Text>().color=Color.red;
    }

    void Level12()
    {

        mission_initial_work.instance.run_fun();
        WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Text>().text = "目标知道您的存在";
        WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Text>().color=Color.red;

    }

    void Level13()
    {

        mission_initial_work.instance.run_fun();
        // Guarded because not every level scene holds "Fail Cubes"; inside, the object is looked
        // up again for each child, and only its first two children are enabled.
        if(GameObject.Find("Fail Cubes"))
        { 
            GameObject.Find("Fail Cubes").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("Fail Cubes").transform.GetChild(1).gameObject.SetActive(true);
        }
    }

    void Level13_2()
    {

    }

    void Level13_3()
    {

    }

    void Level14()
    {
        mission_initial_work.instance.run_fun();
    }

    void Level14_2()
    {
        
    }

    void Level15()
    {
        mission_initial_work.instance.run_fun();
    }

    void Level16()
    {
        mission_initial_work.instance.run_fun();
    }

    void Level17()
    {
        // Unlike the other labels this one keeps its existing colour.
        WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Text>().text = "目标消失了";
        mission_initial_work.instance.run_fun();
    }

    void Level18()
    {
        // panic_fun_only_enemy runs before run_fun here.
        mission_initial_work.instance.panic_fun_only_enemy();
        mission_initial_work.instance.run_fun();
        WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Text>().text = "目标知道您的存在";
        WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Text>().color=Color.red;
    }

    void Level19()
    {
        mission_initial_work.instance.run_fun();
        WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Text>().text = "尝试射击目标";
        WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Text>().color=Color.red;
    }

    void Level20()
    {
        mission_initial_work.instance.run_fun();
    }

    void Level21()
    {
        mission_initial_work.instance.run_fun();
    }

    void Level22()
    {
        // If the target is not on the ground when this runs, nothing happens, because this method
        // is not scheduled again.
        if(Level22Work.instance.target_on_ground)
        {
            mission_initial_work.instance.run_fun();
        }
    }

    void Level23()
    {
        mission_initial_work.instance.run_fun();
    }

    void Level24()
    {
        mission_initial_work.instance.run_fun();
        WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Text>().text = "目标知道您的存在";
        WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Text>().color = Color.red;
    }

    void Level25()
    {
        mission_initial_work.instance.run_fun();
        // Level25 is the only level that calls both run_fun and panic_fun, with run_fun first.
        mission_initial_work.instance.panic_fun();
        WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Text>().text = "目标知道您的存在";
        WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Text>().color = Color.red;
    }

    void Level26()
    {
        mission_initial_work.instance.run_fun();
        WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Text>().text = "目标知道您的存在";
        WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Text>().color = Color.red;
    }

    void Level27()
    {
        mission_initial_work.instance.panic_fun();
        // Uses the _2 variant of the shoot-at-player call, unlike Level5 and Level9.
        mission_initial_work.instance.shoot_at_player_fun_2();
        WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Text>().text = "目标知道您的存在";
        WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Text>().color = Color.red;
    }

    void Level28()
    {
        // Relies on the exact hierarchy path of the spawned clone; Find returns null if the clone
        // or its child is named differently.
        GameObject.Find("Level_28_new(Clone)/script_obj").GetComponent<Level28Work>().DoAnimation();
        WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Text>().text = "目标知道您的存在";
        WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Text>().color = Color.red;
    }

    void Level29()
    {
        WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Text>().text = "目标知道您的存在";
        WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Text>().color = Color.red;
    }

    void Level30()
    {
        WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Text>().text = "目标知道您的存在";
        WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Text>().color = Color.red;
    }

    void Level32()
    {
        mission_initial_work.instance.run_fun();
    }

    void Level33()
    {
        // The flag is set before run_fun is called.
        Level3Work.instance.just_run=true;
        mission_initial_work.instance.run_fun();
    }

    void Level37()
    {
        mission_initial_work.instance.run_fun();
    }
    void Warn()
    {
        // Stored index 1 means no warning at all; for other levels the panel is shown.
        if(PlayerPrefs.GetInt("level_num")!=1)
        {
        WarningImage.SetActive(true);
        // When the "user" preference is 0, this replaces whatever label the level method wrote at
        // 0.01 s.
        if (PlayerPrefs.GetInt("user")==0 && PlayerPrefs.GetInt("level_num") != 1)
        {
            WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Text>().text = "再试一次，你能做到！";
        }
        }
    }

    void Fail2()
    {
        // Re-checks after the delay, so a mission decided in the meantime cancels this failure.
        if(Gun.MissionDecided==0)
        {
        GameObject.Find("Weltarex Script").GetComponent<GameStat>().FailFun2();
        }
    }
    void Fail()
    {
        // Child 2 of the panel's first child is shown before the GameStat failure handler runs.
        WarningImage.transform.GetChild(0).GetChild(2).gameObject.SetActive(true);
        GameObject.Find("Weltarex Script").GetComponent<GameStat>().FailFun3();
    }

    void OnMuzzle()
    {
        // Child 0 of "Enemy Gun" is the flash object; it stays on for 0.25 s until OffMuzzle hides
        // it.
        GameObject.Find("Enemy Gun").transform.GetChild(0).gameObject.SetActive(true);
        Invoke("OffMuzzle", 0.25f);
    }
    void OffMuzzle()
    {
        GameObject.Find("Enemy Gun").transform.GetChild(0).gameObject.SetActive(false);
    }

    void OnMuzzle1()
    {
        // Each gun is optional, so a scene with one to three of them works.
        if(GameObject.Find("Enemy Gun1"))
        GameObject.Find("Enemy Gun1").transform.GetChild(0).gameObject.SetActive(true);
        if(GameObject.Find("Enemy Gun2"))
        GameObject.Find("Enemy Gun2").transform.GetChild(0).gameObject.SetActive(true);
        if(GameObject.Find("Enemy Gun3"))
        GameObject.Find("Enemy Gun3").transform.GetChild(0).gameObject.SetActive(true);
        Invoke("OffMuzzle1", 0.15f);
    }
    void OffMuzzle1()
    {
        if(GameObject.Find("Enemy Gun1"))
        GameObject.Find("Enemy Gun1").transform.GetChild(0).gameObject.SetActive(false);
        if(GameObject.Find("Enemy Gun2"))
        GameObject.Find("Enemy Gun2").transform.GetChild(0).gameObject.SetActive(false);
        if(GameObject.Find("Enemy Gun3"))
        GameObject.Find("Enemy Gun3").transform.GetChild(0).gameObject.SetActive(false);
        // OnMuzzle1 and OffMuzzle1 schedule each other, giving a 0.15 s flash every 1.15 s;
        // nothing in this class ends the loop.
        Invoke("OnMuzzle1", 1f);
    }
    void NewFun1()
    {
        GameObject characters = GameObject.Find("Characters");
        // Targets only the first child of "Characters", sets its Animator "Die" bool, and enables
        // that child's fourth child.
        characters.transform.GetChild(0).gameObject.GetComponent<Animator>().SetBool("Die",true);
        characters.transform.GetChild(0).GetChild(3).gameObject.SetActive(true);
    }
}
