/*
 * Moves a NavMeshAgent civilian around the WalkingPoint loop and pauses for 3 s in Idle at each
 * walk-point trigger. AlertEnemy breaks the patrol: the civilian stands in Run for 1 s, then runs
 * at speed 4 toward Running. Entering the Running trigger restores speed 2 and resumes the patrol.
 * DamageTake lowers Health until EnemyHit stops movement, plays the death clip and hides the
 * object 6 s later. The string-named coroutines are how these paths cancel each other.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.AI;
using UnityEngine;

public class Civilian : MonoBehaviour
{
    Animator CivilianAnim;
    /// <summary>
    /// Must hold at least one point, because Awake indexes element 0 straight away.
    /// </summary>
    public Transform[] WalkingPoint;
    NavMeshAgent naveagent;
    /// <summary>
    /// Index of the current patrol target; it starts at 0 and wraps back to 0 after the last point.
    /// </summary>
    int currentwalkpoint;
    Transform Player;
    bool FollowPlayer;
    public AudioClip EnemyDie;
    public AudioClip Shoot;
    public float Health;
    public GameObject Blood;
    public Transform Running;
	/// <summary>
	/// True while the civilian can be alerted; AlertEnemy clears it so repeated alerts don't
	/// restart the run, and reaching the Running trigger sets it again.
	/// </summary>
	public bool flag = true;

    void Awake()
    {
        naveagent = GetComponent<NavMeshAgent>();
        naveagent.SetDestination(WalkingPoint[currentwalkpoint].position);
        // Needs an object tagged Player in the scene; if there is none, FindGameObjectWithTag
        // returns null and reading transform throws.
        Player = GameObject.FindGameObjectWithTag("Player").transform;
    }
    // Start is called before the first frame update
    void Start()
    {
        CivilianAnim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {

    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("WalkPoint"))
        {
            // In the Fire, Run or RunT (fleeing) state the civilian passes walk points without stopping.
            if (!(CivilianAnim.GetCurrentAnimatorStateInfo(0).IsName("Fire")) && !(CivilianAnim.GetCurrentAnimatorStateInfo(0).IsName("Run")) && !(CivilianAnim.GetCurrentAnimatorStateInfo(0).IsName("RunT")))
            {
                StartCoroutine("StopAndMOveToNextPoint");
            }
        }
        else if (other.CompareTag("Running"))
        {
            if (!CivilianAnim.GetCurrentAnimatorStateInfo(0).IsName("Fire") || !CivilianAnim.GetCurrentAnimatorStateInfo(0).IsName("Run"))
            {
				flag = true;
				// Drops back to walking speed after the speed-4 run, and clearing RunT lets the
				// animator leave the running state.
				naveagent.speed = 2f;
                CivilianAnim.SetBool("RunT", false);
                StartCoroutine("StopAndMOveToNextPoint");
            }
        }
    }
   
    /// <summary>
    /// The index is advanced before the pause, so the agent resumes toward the next point; with 3
    /// points at index 2, ++ gives 3, which equals Length and wraps to 0.
    /// </summary>
    IEnumerator StopAndMOveToNextPoint()
    {
        if (!FollowPlayer)
        {
            currentwalkpoint++;
            CivilianAnim.SetBool("Idle", true);
            if (currentwalkpoint == WalkingPoint.Length)
                currentwalkpoint = 0;
            // A disabled agent does not move, which holds the civilian in place while Idle plays.
            naveagent.enabled = false;
            yield return new WaitForSeconds(3f);
            CivilianAnim.SetBool("Idle", false);
            naveagent.enabled = true;
            // The agent is enabled again before SetDestination, because a disabled agent cannot
            // take a destination.
            naveagent.SetDestination(WalkingPoint[currentwalkpoint].position);

        }
    }
    public void DamageTake(float Damage)
    {
        // Health is not clamped, so any call that leaves it at or below zero runs EnemyHit.
        Health = Health - Damage;
        if(Health <= 0)
        {
            EnemyHit();
        }
    }
    
    public void EnemyHit()
    {
        // Both movement coroutines are stopped by name so a pending one cannot re-enable the agent
        // after death; stopping by string only affects coroutines started by string, as they are
        // here.
        StopCoroutine("StopAndMOveToNextPoint");
        StopCoroutine("RunToRunningPoint");
        FollowPlayer = false;
        CivilianAnim.enabled = false;
        GetComponent<AudioSource>().volume = 1f;
        GetComponent<AudioSource>().PlayOneShot(EnemyDie);
        naveagent.enabled = false;
        if (PlayerPrefs.HasKey("BloodNoBan"))
        {
            Blood.SetActive(true);
        }
        // Timer deactivates the whole object after 6 s.
        StartCoroutine("Timer");
    }
	public void AlertEnemy()
    {
      
		if(flag)
		{
			flag = false;
			// A stop at a walk point ends here, so its end does not send the civilian back on patrol.
			StopCoroutine("StopAndMOveToNextPoint");
			CivilianAnim.SetBool("Idle", false);
			CivilianAnim.SetBool("Run",true);
			// The agent stays off for the 1 s before RunToRunningPoint turns it back on, so the
			// civilian stands in Run during that time.
			naveagent.enabled = false;
			StartCoroutine("RunToRunningPoint");
		}
		
      
    }
    /// <summary>
    /// Returns the civilian to Idle only if it is currently in the Fire or Run state; otherwise it
    /// just clears FollowPlayer.
    /// </summary>
    public void PlayerDied()
    {
        
        FollowPlayer = false;
        if (CivilianAnim.GetCurrentAnimatorStateInfo(0).IsName("Fire") || CivilianAnim.GetCurrentAnimatorStateInfo(0).IsName("Run"))
        {
            CivilianAnim.SetBool("Fire", false);
            CivilianAnim.SetBool("Run", false);
            CivilianAnim.SetBool("Idle", true);
        }
    }
    IEnumerator Timer()
    {
        yield return new WaitForSeconds(6);
        this.gameObject.SetActive(false);
    }
	 /// <summary>
	 /// After 1 s it swaps Run for RunT and sends the agent to Running at speed 4; OnTriggerEnter's
	 /// Running branch later restores the patrol.
	 /// </summary>
	 IEnumerator RunToRunningPoint()
    {
		yield return new WaitForSeconds(1);
		CivilianAnim.SetBool("Run",false);
				CivilianAnim.SetBool("RunT",true);
				naveagent.enabled = true;
				naveagent.SetDestination(Running.position);
				naveagent.speed = 4f;
	}
}
