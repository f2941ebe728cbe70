/*
 * Runs a standoff in which the boss is sent walking at half a second. From one second in, two
 * pairs are watched: Blue with Black, and White with BlackBald. When one member of a pair dies
 * first, its partner turns to the player two seconds later and starts a one-second damage loop of
 * five health per hit, swapping in a firing gun model where one is assigned. Update calls
 * GameStat.FailFun3 once when PlayerHealth reaches zero, and sends the boss walking again when one
 * enemy is left.
 */
using UnityEngine;

public class Level43Work : MonoBehaviour
{
    public GameObject Boss, Blue, Black, White, BlackBald;
    public bool flag1, flag2;
    public Transform PlayerCube;
    public GameObject BlackMuzzle, BlueMuzzle, BlackBaldMuzzle, WhiteMuzzle;
    public GameObject BlueGun1, BlueGun2, WhiteGun1, WhiteGun2;

    public float PlayerHealth = 100;

    public bool AllDeadFlag = true;
    public bool PlayerDeadFlag = true;
    // Use this for initialization
    void Start ()
    {
        Invoke("HideBoss", 0.5f);
        Invoke("SetFlag", 1f);
	}

    // Update is called once per frame
    void Update ()
    {
        if (PlayerHealth <= 0 && PlayerDeadFlag)
        {
            GameObject.Find("Weltarex Script").GetComponent<GameStat>().FailFun3();
            PlayerDeadFlag = false;
        }

        // One flag covers both checks, so only the first death in the pair counts. If both die in
        // the same frame, StartFiringBlack is scheduled and finds Black gone.
        if (flag1 && Blue == null)
        {
            flag1 = false;
            Invoke("StartFiringBlack", 2f);
        }

        if (flag1 && Black == null)
        {
            flag1 = false;
            Invoke("StartFiringBlue", 2f);
        }

        if (flag2 && BlackBald == null)
        {
            flag2 = false;
            Invoke("StartFiringWhite", 2f);
        }

        if (flag2 && White == null)
        {
            flag2 = false;
            Invoke("StartFiringBlackBald", 2f);
        }

        // AllDeadFlag makes this run once, on the first frame the count reads exactly one.
        if (AllDeadFlag && EnemyCounter.instance.TotalEnemies == 1)
        {
            if (Boss != null)
            {
                Boss.GetComponent<Behaviour_AI>().walk_fun();
            } 
            AllDeadFlag = false;
        }
    }

    /// <summary>
    /// HideBoss and the last-enemy branch in Update both call walk_fun; no other code here changes
    /// the boss.
    /// </summary>
    void HideBoss()
    {
        if (Boss != null)
        {
            Boss.GetComponent<Behaviour_AI>().walk_fun();
        }
    }

    void SetFlag()
    {
        flag1 = true;
        flag2 = true;
    }

    void StartFiringBlack()
    {
        if (Black)
        {
            Black.transform.LookAt(PlayerCube.position);
            Black.GetComponent<Animator>().SetBool("Firing Rifle", true);
            Invoke("DecreaseHealthByBlack", 0.5f);
        }
    }

    void StartFiringBlue()
    {
        if (Blue)
        {
            // Blue is the only shooter whose walking and NavMeshAgent are turned off before it
            // aims, so it stops moving while it fires.
            Blue.gameObject.GetComponent<Behaviour_AI>().walk = false;
            Blue.gameObject.GetComponent<Behaviour_AI>().anim.SetBool("Walk", false);
            Blue.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
            Blue.transform.LookAt(PlayerCube.position);
            Blue.GetComponent<Animator>().SetBool("Firing Rifle", true);
            Invoke("DecreaseHealthByBlue", 0.5f);
            BlueGun1.SetActive(false);
            BlueGun2.SetActive(true);
        }
    }

    void StartFiringBlackBald()
    {
        if (BlackBald)
        {
            BlackBald.transform.LookAt(PlayerCube.position);
            BlackBald.GetComponent<Animator>().SetBool("Firing Rifle", true);
            Invoke("DecreaseHealthByBlackBald", 0.5f);
        }
    }

    void StartFiringWhite()
    {
        if (White)
        {
            White.transform.LookAt(PlayerCube.position);
            White.GetComponent<Animator>().SetBool("Firing Rifle", true);
            Invoke("DecreaseHealthByWhite", 0.5f);
            WhiteGun1.SetActive(false);
            WhiteGun2.SetActive(true);
        }
    }



    /// <summary>
    /// Repeats every second for good: five damage per second while the shooter lives and Gun.ShotResult
    /// is not 4, so one shooter empties 100 health in 20 seconds.
    /// </summary>
    void DecreaseHealthByBlack()
    {
        if (Gun.ShotResult != 4)
        {
            // The test is >= 0, so health at exactly 0 takes one more hit. With one shooter, 100
            // falls to 0 after 20 hits and to -5 on the 21st, after which the loop keeps running
            // with no further effect.
            if (PlayerHealth >= 0)
            {
                if (Black)
                {
                    PlayerHealth -= 5;
                    BlackMuzzle.GetComponent<TweenScale>().enabled = true;
                }
            }
        }
        // The call is scheduled outside every check, so the loop keeps running after the shooter
        // is gone or ShotResult becomes 4, and it deals damage again whenever the checks pass.
        Invoke("DecreaseHealthByBlack", 1);
    }

    void DecreaseHealthByBlue()
    {
        if (Gun.ShotResult != 4)
        {
            if (PlayerHealth >= 0)
            {
                if (Blue)
                {
                    PlayerHealth -= 5;
                    BlueMuzzle.GetComponent<TweenScale>().enabled = true;
                }
            }
        }
        Invoke("DecreaseHealthByBlue", 1);
    }

    void DecreaseHealthByBlackBald()
    {
        if (Gun.ShotResult != 4)
        {
            if (PlayerHealth >= 0)
            {
                if (BlackBald)
                {
                    PlayerHealth -= 5;
                    BlackBaldMuzzle.GetComponent<TweenScale>().enabled = true;
                }
            }
        }
        Invoke("DecreaseHealthByBlackBald", 1);
    }

    void DecreaseHealthByWhite()
    {
        if (Gun.ShotResult != 4)
        {
            if (PlayerHealth >= 0)
            {
                if (White)
                {
                    PlayerHealth -= 5;
                    WhiteMuzzle.GetComponent<TweenScale>().enabled = true;
                }
            }
        }
        Invoke("DecreaseHealthByWhite", 1);
    }
}
