using UnityEngine;
 
 
/// <summary>
/// Moves a character along patrol points with a NavMeshAgent and sets animator flags for walk, run,
/// panic, shoot and death.
/// </summary>
public class Behaviour_AI : MonoBehaviour
{

    public Transform[] points;
    private int destPoint = 0;
    UnityEngine.AI.NavMeshAgent agent;
    public Animator anim;
    public bool idle;
    public bool death, run, scared, walk, goback, wait_for_bullet;

    [Header("extra bools")]
    public bool can_run ;
    public bool can_getscared , can_walk , car_drive, can_shoot , can_die_with_passive, can_go_back , it_is_vehicle ;

    public GameObject gun_mine, gunpoint , gun_mine_2;

    void Awake()
    {
        // Later methods such as walk_fun and panic_fun use agent without a null check, so they
        // need a NavMeshAgent on this object.
        if (agent == null && GetComponent<UnityEngine.AI.NavMeshAgent>() != null)
        {
            agent = GetComponent<UnityEngine.AI.NavMeshAgent>();
        }

        // walk is checked after run, so if both flags are set walk_fun runs last: run becomes
        // false and speed becomes 1.5.
        if (idle)
        {
            idle_fun();
        }
        if (run)
        {
            run_fun();
            
        }

        if (walk)
        {
            walk_fun();

        }


        // These run after the walk and run setup and override its speed; if both flags are set,
        // it_is_vehicle's 9 replaces car_drive's 12.
        if (car_drive)
        {
            agent.speed = 12;
        }
        if (it_is_vehicle)
        {
            agent.speed = 9f;
        }

    }
    /// <summary>
    /// The index wraps with modulo, e.g. with three points it goes 0, 1, 2, 0.
    /// </summary>
    void GotoNextPoint()
    {
        // Returns if no points have been set up
        if (points.Length == 0)
            return;

        // Set the agent to go to the currently selected destination.
        agent.destination = points[destPoint].position;

        // Choose the next point in the array as the destination,
        // cycling to the start if necessary.
        destPoint = (destPoint + 1) % points.Length;
    }

    void GotoPrevPoint()
    {
        // Returns if no points have been set up
        if (points.Length == 0)
            return;

        // Set the agent to go to the currently selected destination.
        agent.destination = points[destPoint].position;

        // Choose the previous point in the array as the destination.
        destPoint = (destPoint - 1) % points.Length;
    }

    void Update()
    {try
        {
            // Only moving states pick new points; while goback is set the agent keeps its current
            // destination.
            if (run || walk || car_drive || it_is_vehicle)
            {
                if (!goback)
                {
                    // Choose the next destination point when the agent gets
                    // close to the current one.
                    if (agent.enabled && !agent.pathPending && agent.remainingDistance < 0.5f)
                        GotoNextPoint();
                }

            }
}
        catch (System.Exception e)
        {
            // A missing agent or patrol point stops the patrol; the log says why.
            Debug.LogException(e);
        }
    }
    public void idle_fun()
    {
        
    }
    public void walk_fun()
    {
        idle = false;
        walk = true;
        run = false;

        if (anim != null)
        {
            anim.SetBool("Walk", true);
        }

        agent.speed = 1.5f;

    }

    public void run_fun()
    {
        idle = false;
        run = true;
        walk = false;
        wait_for_bullet = false;

        if (anim != null)
        {

            // Turns the animator back on after wait_for_bullet_fun or halt_invoke turned it off.
            anim.enabled = true;
            if (anim.GetBool("Walk"))
            {
                anim.SetBool("Walk", false);
            }
            anim.SetBool("Run", true);
        }

        if (agent != null)
        {
            agent.speed = 3f;
        }
        

    }

    public void death_fun()
    {
        idle = false;
        death = true;
        run = false;
        scared = false;
        walk = false;

    }

    public void panic_fun()
    {
        walk = false;
        run = false;
        agent.speed = 0;

        anim.SetBool("Run", false);
        anim.SetBool("Walk", false);
        anim.SetBool("Nervous", true);
        anim.SetTrigger("panic_trig");

    }

    public void goback_fun()
    {
        run = true;
        agent.speed = 3;
        goback = true;

        anim.SetBool("Run", true);
    }

    public void shoot_at_player()
    {
        
        // mission_briefing_script.instance and its player must be set.
        gameObject.transform.LookAt(mission_briefing_script.instance.player.transform);
        if (gun_mine != null && gunpoint != null)
        {
            gun_mine.transform.position = gunpoint.transform.position;
            gun_mine.transform.eulerAngles = gunpoint.transform.eulerAngles;
        }

        // OnMuzzle and OffMuzzle schedule each other: the flash shows for 0.15 s, then stays off
        // for 1 s, until death. A call while that chain runs starts no second one.
        if (!IsInvoking("OnMuzzle") && !IsInvoking("OffMuzzle"))
            Invoke("OnMuzzle", 1f);

        anim.SetBool("Shoot", true);
    }

    public void shoot_at_player_fun2()
    {

        gameObject.transform.LookAt(mission_briefing_script.instance.player.transform);
        if (gun_mine != null && gun_mine_2 != null)
        {
            if (agent != null)
            {
                walk = false;
                anim.SetBool("Walk", false);
                run = false;
                agent.speed = 0;
            }

            gun_mine.SetActive(false);
            gun_mine_2.SetActive(true);
        }

        if (!IsInvoking("OnMuzzle") && !IsInvoking("OffMuzzle"))
            Invoke("OnMuzzle", 1f);

        anim.SetBool("Shoot", true);
    }

    public void wait_for_bullet_fun()
    {
        wait_for_bullet = true;

        if (agent != null)
        {
            agent.speed = 0;
        }

        if (anim != null)
        {
            anim.enabled = false;
        }
    }
    public void passive_enemy_death_fun()
    {
        death = true;

        if (agent != null)
        {
            agent.speed = 0;
        }

        anim.SetBool("Die", true);
        // The object needs at least four children; the one at index 3 is switched on at death.
        this.gameObject.transform.GetChild(3).gameObject.SetActive(true);

    }
    public void death_target_with_passive_fun()
    {
        Invoke("death_target_with_passive_fun_invoke", 1.5f);
    }
    public void death_target_with_passive_fun_invoke()
    {
        death = true;

        if (agent != null)
        {
            agent.speed = 0;
        }

        anim.SetBool("Die", true);
        this.gameObject.transform.GetChild(3).gameObject.SetActive(true);

    }

    public void halt_every_one()
    {
        Invoke("halt_invoke", 4f);
    }
    public void halt_invoke()
    {
        
        idle = false;
        run = false;
        walk = false;
        if (agent != null)
        {
            agent.speed = 0;
        }

        if (anim != null)
        {
            // The animator stays off, freezing the pose, until run_fun turns it on again.
            anim.enabled = false;
        }
    }

    public void halt_car()
    {
        if (agent != null)
        {
            agent.speed = 0;
        }
    }
    public void halt_not_car()
    {
        if (agent != null)
        {
            // 9 is the same speed Awake gives to it_is_vehicle.
            agent.speed = 9f;
        }
    }

    public void halt_position_only()
    {
        if (agent != null)
        {
            agent.speed = 0;
        }
    }
    // gun_mine must be assigned and have a child at index 0; once shoot_at_player_fun2 has
    // swapped in gun_mine_2, that gun's child flashes.
    GameObject FlashingGun => gun_mine.activeSelf || gun_mine_2 == null ? gun_mine : gun_mine_2;

    void OnMuzzle()
    {
        FlashingGun.transform.GetChild(0).gameObject.SetActive(true);

        Invoke("OffMuzzle", .15f);
    }

    void OffMuzzle()
    {
        FlashingGun.transform.GetChild(0).gameObject.SetActive(false);
        if (!death)
            Invoke("OnMuzzle", 1f);
    }


}
