/*
 * Runs a firefight with two pairs of gunmen and a boss. After 1 s, Update watches each pair (Blue
 * and Black, then BlackBald and White), and when one member of a pair is gone it schedules the
 * partner to fire 2 s later. Each firing gunman starts a self-rescheduling loop that takes 5
 * health per hit while Gun.ShotResult is not 4. Health at or below 0 triggers one FailFun3 call.
 * The boss is sent off with walk_fun at 0.5 s and again when one enemy remains.
 */
using System.Xml.Serialization;
using UnityEngine;
public class Level29Work : MonoBehaviour
{
    public GameObject Boss;
    public GameObject Blue;
    public GameObject Black;
    public GameObject White;
    public GameObject BlackBald;
    public bool flag1;
    public bool flag2;
    public Transform PlayerCube;
    public GameObject BlackMuzzle;
    public GameObject BlueMuzzle;
    public GameObject BlackBaldMuzzle;
    public GameObject WhiteMuzzle;
    public GameObject BlueGun1;
    public GameObject BlueGun2;
    public GameObject WhiteGun1;
    public GameObject WhiteGun2;
    public float PlayerHealth = 100f;
    public bool AllDeadFlag = true;
    public bool PlayerDeadFlag = true;


    // Start is called before the first frame update
    void Start()
    {
        Invoke("HideBoss",0.5f);
        Invoke("SetFlag",1.0f);
        
    }

    // Update is called once per frame
    void Update()
    {
        // Unlike the other levels, Gun.ShotResult == 4 does not block this failure, but it does stop
        // damage being dealt.
        if(PlayerHealth <= 0f && PlayerDeadFlag)
        {
            GameObject.Find("Weltarex Script").GetComponent<GameStat>().FailFun3();
            PlayerDeadFlag = false;
        }
        // Each pair shares one flag, so only the first loss in a pair counts. If Blue and Black
        // vanish on the same frame, the Blue check wins, and StartFiringBlack then finds Black
        // gone and does nothing.
        if(flag1 && !Blue)
        {
            flag1 = false;
            Invoke("StartFiringBlack",2.0f);
        }
        if(flag1 && !Black)
        {
            flag1 = false;
            Invoke("StartFiringBlue",2.0f);
        }
        if(flag2 && !BlackBald)
        {
            flag2 = false;
            Invoke("StartFiringWhite",2.0f);
        }
        if(flag2 && !White)
        {
            flag2 = false;
            Invoke("StartFiringBlackBald",2.0f);

        }
        if(AllDeadFlag && EnemyCounter.instance.TotalEnemies == 1)
        {
            if(Boss!=null)
            {
                Boss.GetComponent<Behaviour_AI>().walk_fun();
            }
            AllDeadFlag = false;
        }
    }

    void HideBoss()
    {
        if(Boss!=null)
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
        if(Black)
        {
            Black.transform.LookAt(PlayerCube.position);
            Black.GetComponent<Animator>().SetBool("Firing Rifle",true);
             Invoke("DecreaseHealthByBlack",0.5f);

        }

    
      
    }

    void StartFiringBlue()
    {
        if(Blue)
        {
            // Only Blue is taken off its walk and has its NavMeshAgent disabled before it aims, so
            // the agent stops moving it while it fires.
            Blue.gameObject.GetComponent<Behaviour_AI>().walk=false;
            Blue.gameObject.GetComponent<Behaviour_AI>().anim.SetBool("Walk", false);
            Blue.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
            Blue.transform.LookAt(PlayerCube.position);
            Blue.GetComponent<Animator>().SetBool("Firing Rifle",true);
            Invoke("DecreaseHealthByBlue",0.5f);
            // This swaps which of the two gun objects is visible; both must be assigned.
            BlueGun1.SetActive(false);
            BlueGun2.SetActive(true);
         

        }


    }

    void StartFiringBlackBald()
    {
        if(BlackBald)
        {
            BlackBald.transform.LookAt(PlayerCube.position);
            BlackBald.GetComponent<Animator>().SetBool("Firing Rifle",true);
             Invoke("DecreaseHealthByBlackBald",0.5f);
         

        }


    }

    void StartFiringWhite()
    {
        if(White)
        {
            White.transform.LookAt(PlayerCube.position);
            White.GetComponent<Animator>().SetBool("Firing Rifle",true);
             Invoke("DecreaseHealthByWhite",0.5f);
             WhiteGun1.SetActive(false);
             WhiteGun2.SetActive(true);
         

        }


    }

    void DecreaseHealthByBlack()
    {
        // The first hit lands 0.5 s after firing starts, then one every 1 s. One shooter takes 100
        // to 0 in 20 hits, at about 19.5 s, and two shooters roughly halve that. Since 0 still
        // passes >= 0, a hit at exactly 0 leaves -5. The loop keeps rescheduling after Black is
        // destroyed or ShotResult becomes 4; it just deals no damage then.
        if(Gun.ShotResult!=4)
        {
            if(PlayerHealth>=0)
            {
                if(Black)
                {
                    PlayerHealth-=5;
                    // Enabling the muzzle's TweenScale component is the per-hit flash, so each
                    // muzzle object needs that component.
                    BlackMuzzle.GetComponent<TweenScale>().enabled=true;
                }
            
            }
        }
        Invoke("DecreaseHealthByBlack",1.0f);
    }
    void DecreaseHealthByBlue()
    {
        if(Gun.ShotResult!=4)
        {
            if(PlayerHealth>=0)
            {
                if(Blue)
                {
                    PlayerHealth-=5;
                    BlueMuzzle.GetComponent<TweenScale>().enabled=true;
                }
            
            }
        }
        Invoke("DecreaseHealthByBlue",1.0f);
    }
    void DecreaseHealthByBlackBald()
    {
        if(Gun.ShotResult!=4)
        {
            if(PlayerHealth>=0)
            {
                if(BlackBald)
                {
                    PlayerHealth-=5;
                    BlackBaldMuzzle.GetComponent<TweenScale>().enabled=true;
                }
            
            }
        }
        Invoke("DecreaseHealthByBlackBald",1.0f);
    }

    void DecreaseHealthByWhite()
    {
        if(Gun.ShotResult!=4)
        {
            if(PlayerHealth>=0)
            {
                if(White)
                {
                    PlayerHealth-=5;
                    WhiteMuzzle.GetComponent<TweenScale>().enabled=true;
                }
            
            }
        }
        Invoke("DecreaseHealthByWhite",1.0f);
    }
}
