using UnityEngine;

/// <summary>
/// On each level prefab: the level's mission settings, read by EnemyCounter, DecreaseCounter and
/// the kill-cam, and the level's characters, to which every call is handed on by their Behaviour_AI
/// capability flags. Dead characters are left out.
/// </summary>
public class mission_initial_work : MonoBehaviour
{
    public static mission_initial_work instance;

    [Header("mission type")]
    public bool score_based_level_check;
    public int score_required_val;
    public bool headshot;
    public int head_shot_range;
    public bool head_shot_char_specfic;
    public string head_shot_char_name;
    public bool running_killing;
    public int running_killing_number;

    // True while the level is going: set by the initial behaviours, cleared when everyone halts.
    public bool disable_enable_bool;

    // Shown during the briefing of a head-shot mission.
    public GameObject headshot_indicator;

    void Awake()
    {
        instance = this;
    }

    Behaviour_AI[] characters()
    {
        return GetComponentsInChildren<Behaviour_AI>();
    }

    bool is_enemy(Behaviour_AI ai)
    {
        return ai.gameObject.tag == "Criminal" || ai.gameObject.tag == "floor";
    }

    /// <summary>
    /// Sets the level going: walkers start walking. Runs 2 s into the briefing, or through
    /// initial_behaviours_redo when the briefing is closed first.
    /// </summary>
    public void initial_behaviours()
    {
        disable_enable_bool = true;
        foreach (Behaviour_AI ai in characters())
        {
            if (ai.can_walk && !ai.death && !ai.walk && !ai.run)
            {
                ai.walk_fun();
            }
        }
    }

    public void initial_behaviours_redo()
    {
        initial_behaviours();
    }

    public void headshot_indicator_show()
    {
        if (headshot && headshot_indicator != null)
        {
            headshot_indicator.SetActive(true);
        }
    }

    public void headshot_indicator_hide()
    {
        if (headshot_indicator != null)
        {
            headshot_indicator.SetActive(false);
        }
    }

    /// <summary>
    /// Briefing closed: the level's target indicators come on, except in a new user's first level,
    /// where the tutorial turns them on at its zoom step.
    /// </summary>
    public void indicator_work_fun()
    {
        if (PlayerPrefs.GetInt("level_num") == 0 && PlayerPrefs.GetInt("user") == 0 && PlayerPrefs.GetInt("Tutorial_lvl1") == 0)
        {
            return;
        }
        set_indicators(true);
    }

    public void turn_on_indicator_for_tutorialvl1()
    {
        set_indicators(true);
    }

    void set_indicators(bool on)
    {
        mission_briefing_script briefing = mission_briefing_script.instance;
        int level = PlayerPrefs.GetInt("level_num1");
        if (briefing == null || briefing.enemies_array == null || level >= briefing.enemies_array.Length || briefing.enemies_array[level].indicators == null)
        {
            return;
        }
        foreach (GameObject indicator in briefing.enemies_array[level].indicators)
        {
            if (indicator != null)
            {
                indicator.SetActive(on);
            }
        }
    }

    public void run_fun()
    {
        foreach (Behaviour_AI ai in characters())
        {
            if (ai.can_run && !ai.death)
            {
                ai.run_fun();
            }
        }
    }

    public void panic_fun()
    {
        foreach (Behaviour_AI ai in characters())
        {
            if (ai.can_getscared && !ai.death)
            {
                ai.panic_fun();
            }
        }
    }

    public void panic_fun_only_enemy()
    {
        foreach (Behaviour_AI ai in characters())
        {
            if (ai.can_getscared && !ai.death && is_enemy(ai))
            {
                ai.panic_fun();
            }
        }
    }

    public void shoot_at_player_fun()
    {
        foreach (Behaviour_AI ai in characters())
        {
            if (ai.can_shoot && !ai.death)
            {
                ai.shoot_at_player();
            }
        }
    }

    public void shoot_at_player_fun_2()
    {
        foreach (Behaviour_AI ai in characters())
        {
            if (ai.can_shoot && !ai.death)
            {
                ai.shoot_at_player_fun2();
            }
        }
    }

    /// <summary>
    /// Those who can die with the passive ones do: the bystanders at once, an enemy 1.5 s later.
    /// </summary>
    public void passive_enemy_death_fun()
    {
        foreach (Behaviour_AI ai in characters())
        {
            if (ai.can_die_with_passive && !ai.death)
            {
                if (is_enemy(ai))
                {
                    ai.death_target_with_passive_fun();
                }
                else
                {
                    ai.passive_enemy_death_fun();
                }
            }
        }
    }

    /// <summary>
    /// The kill-cam bullet has arrived: everyone freezes until the level's reaction runs.
    /// </summary>
    public void wait_for_bullet_hit_fun()
    {
        foreach (Behaviour_AI ai in characters())
        {
            if (!ai.death)
            {
                ai.wait_for_bullet_fun();
            }
        }
    }

    public void halt_everyone()
    {
        disable_enable_bool = false;
        foreach (Behaviour_AI ai in characters())
        {
            ai.halt_every_one();
        }
    }

    public void halt_car_fun()
    {
        foreach (Behaviour_AI ai in characters())
        {
            if (ai.car_drive || ai.it_is_vehicle)
            {
                ai.halt_car();
            }
        }
    }

    public void halt_not_car_fun()
    {
        foreach (Behaviour_AI ai in characters())
        {
            if (ai.car_drive || ai.it_is_vehicle)
            {
                ai.halt_not_car();
            }
        }
    }
}
