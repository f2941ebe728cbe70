/*
 * Follows the same patrol and chase logic as Enemy, but its chase target is the object tagged
 * Terrorist, which is looked up once in Awake. AlertEnemy turns the enemy toward the Player,
 * switches on following and fires nothing itself. FireBullet must be called from elsewhere, and it
 * still turns toward the Player first and then aims at the Hit-tagged object. WalkPoint triggers
 * run a three-second pause coroutine that advances and wraps the patrol index. EnemyHit reports a
 * kill to GamePlay and disables movement and animation.
 */
using UnityEngine;
using System.Collections;

public class Enemy_2 : MonoBehaviour {

    public Transform OwnFirePoint;
    public GameObject Bullet;
    private Animator EnemyAnim;

    public Transform[] WalkingPoint;
    private UnityEngine.AI.NavMeshAgent naveagent;
    private int currentwalkpoint;
    private GamePlay game;
    private Transform Terrorist;
    private bool FollowTerrorist;

    public AudioClip EnemyDie;
    public AudioClip Shoot;
    // Use this for initialization
    void Awake()
    {
        naveagent = GetComponent<UnityEngine.AI.NavMeshAgent>();

        // Requires a non-empty WalkingPoint array and a Terrorist-tagged object present at Awake;
        // the patrol starts at index 0.
        naveagent.SetDestination(WalkingPoint[currentwalkpoint].position);
        this.Terrorist = GameObject.FindGameObjectWithTag("Terrorist").transform;
    }
    void Start()
    {
        EnemyAnim = GetComponent<Animator>();
        game = (GamePlay)FindObjectOfType(typeof(GamePlay));
    }

    // Update is called once per frame
    void Update()
    {
        if (FollowTerrorist)
        {
            EnemyAnim.SetBool("Walk", false);
            EnemyAnim.SetBool("Fire", true);
            // Within 120 units of the Terrorist the agent is halted (speed 0) and the Fire state
            // is held; farther away it runs at speed 4.
            if (Vector3.Distance(gameObject.transform.position, Terrorist.position) < 120f)
            {
                AnimatorStateInfo state = EnemyAnim.GetCurrentAnimatorStateInfo(0);
                if (!state.IsName("Fire"))
                {
                    naveagent.speed = 0;
                    EnemyAnim.SetBool("Fire", true);
                }
            }
            else
            {
                // Speed and the Fire bool change only while the animator is not already in Run,
                // but the destination below is updated every frame.
                if (!EnemyAnim.GetCurrentAnimatorStateInfo(0).IsName("Run"))
                {
                    EnemyAnim.SetBool("Fire", false);
                    naveagent.speed = 4f;
                    if (!naveagent.enabled)
                    {
                        naveagent.enabled = true;
                    }
                }
                naveagent.destination = Terrorist.position;
            }
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("WalkPoint"))
        {
            AnimatorStateInfo state = EnemyAnim.GetCurrentAnimatorStateInfo(0);

            if (!state.IsName("Fire") || !EnemyAnim.GetCurrentAnimatorStateInfo(0).IsName("Run"))
            {

                // Started by string so that EnemyHit's StopCoroutine with the same name can cancel
                // it.
                StartCoroutine("StopAndMOveToNextPoint");
            }
        }
    }
    IEnumerator StopAndMOveToNextPoint()
    {
        // Once following begins, a WalkPoint hit does nothing, so patrol never resumes mid-chase.
        if (!FollowTerrorist)
        {
            currentwalkpoint++;
            EnemyAnim.SetBool("Idle", true);

            // Example: with 4 points, index 3 advances to 4, equals Length, and wraps to 0.
            if (currentwalkpoint == WalkingPoint.Length)
            {
                currentwalkpoint = 0;
            }
            naveagent.enabled = false;
            // The agent stays disabled during the wait, and is re-enabled only after 3 s with the
            // next point as destination.
            yield return new WaitForSeconds(3f);
            EnemyAnim.SetBool("Idle", false);
            naveagent.enabled = true;
            naveagent.SetDestination(WalkingPoint[currentwalkpoint].position);
        }
    }

    public void EnemyHit()
    {
        // Cancels a pending pause so it cannot re-enable the agent on a dead enemy.
        StopCoroutine("StopAndMOveToNextPoint");
        FollowTerrorist = false;
        EnemyAnim.enabled = false;
        GetComponent<AudioSource>().volume = 1f;
        GetComponent<AudioSource>().PlayOneShot(EnemyDie);
        // Each call reports one kill; nothing here stops a second hit from reporting again.
        game.enemyLeft();

        naveagent.enabled = false;

        GetComponentInChildren<SpriteRenderer> ().enabled = false;

    }

    public void AlertEnemy()
    {
        naveagent.enabled = true;
        transform.LookAt(GameObject.FindGameObjectWithTag("Player").transform.position);
        
        // Turns toward the Player but sets the Terrorist chase flag; no bullet is spawned on
        // alert.
        FollowTerrorist = true;
    }
    public void FireBullet()
    {
        this.transform.LookAt(GameObject.FindGameObjectWithTag("Player").transform.position);

        float spreadRoll = Random.value;	//for random burst of bullet
        GameObject firedBullet = Instantiate(Bullet, OwnFirePoint.transform.position, OwnFirePoint.transform.rotation);
        // The roll picks the aim: under 0.5 exactly at the Hit target, 0.5 to 0.65 at +1 on x and
        // z, and otherwise at -2 on x and z. A roll of 0.9 with the target at (0,0,0) aims at
        // (-2,0,-2).
        if (spreadRoll < 0.5f)
        {
            GameObject target = GameObject.FindGameObjectWithTag("Hit");
            this.transform.LookAt(target.transform.position);
            firedBullet.transform.LookAt(target.transform.position);
        }
        else if (spreadRoll < 0.65f)
        {
            GameObject target = GameObject.FindGameObjectWithTag("Hit");
            this.transform.LookAt(target.transform.position);
            firedBullet.transform.LookAt(new Vector3 (target.transform.position.x + 1f, target.transform.position.y, target.transform.position.z + 1f));
        }
        else
        {
            GameObject target = GameObject.FindGameObjectWithTag("Hit");
            this.transform.LookAt(target.transform.position);
            firedBullet.transform.LookAt(new Vector3(target.transform.position.x - 2f, target.transform.position.y, target.transform.position.z - 2f));
        }
        // Shot volume 0.5; EnemyHit sets 1 before the death clip.
        GetComponent<AudioSource>().volume = 0.5f;
        GetComponent<AudioSource>().PlayOneShot(Shoot);
    }

    public void PlayerDied()
    {
        FollowTerrorist = false;
        AnimatorStateInfo state = EnemyAnim.GetCurrentAnimatorStateInfo(0);
        // Only an animator in Fire or Run is switched back to Idle.
        if (state.IsName("Fire") || EnemyAnim.GetCurrentAnimatorStateInfo(0).IsName("Run"))
        {
            EnemyAnim.SetBool("Fire", false);
            EnemyAnim.SetBool("Run", false);
            EnemyAnim.SetBool("Idle", true);
        }
    }
}
