using UnityEngine;

public class Level26Work : MonoBehaviour
{
    public GameObject RealTarget1;
    public GameObject RealTarget2;
    public float StartTimeToWalk;

    public bool FlagForAfterStopWork;
    public bool flag;
    // Start is called before the first frame update
    
    
    void Start()
    {
        // FlagForAfterStopWork makes DoNextWork run only once, the first frame the
        // StopManForLevel26 flag on RealTarget2 goes false while Gun.ShotResult is 0.
        FlagForAfterStopWork = true;
        Invoke("StartWalking",StartTimeToWalk);
        
        Invoke("SetFlag",2.0f);
        
    }

    // Update is called once per frame
    void Update()
    {
        // GetComponent runs every frame here; RealTarget2 must never be destroyed or this throws.
        if(Gun.ShotResult==0 && !RealTarget2.GetComponent<StopManForLevel26>().flag && FlagForAfterStopWork)
        { 
            FlagForAfterStopWork=false;
            DoNextWork();
        }

        if (flag && EnemyCounter.instance.TotalEnemies == 1)
        {
            flag = false;
            Invoke("MakeRun",1.0f);
            
        }   
    }
    void SetFlag()
    {
        flag = true;
    }
    void StartWalking()
    {
    }
    void DoNextWork()
    {
            RealTarget1.GetComponent<CapsuleCollider>().enabled = true;
            RealTarget1.GetComponent<BoxCollider>().enabled = true;
            RealTarget2.tag = "Criminal";
            
            // When only one enemy is left the walk-off is skipped; otherwise the pair walks after
            // 10 s unless Gun.ShotResult has left 0.
            if(EnemyCounter.instance.TotalEnemies!=1)
            {
                Invoke("StartWalkingAfterConversation",10.0f);
            }
    }

    void StartWalkingAfterConversation()
    {
        if(Gun.ShotResult==0)
        {
             RealTarget1.GetComponent<Behaviour_AI>().walk_fun();
             RealTarget2.GetComponent<Behaviour_AI>().anim.SetBool("Talking",false);
             RealTarget2.GetComponent<Behaviour_AI>().walk_fun();
        }
    
    }


    void DoAnimation()
    {
    }
    void MakeRun()
    {
        // MakeRun is delayed 1 s, and the run only happens if Gun.Active is still true at that
        // point.
        if(Gun.Active)
        {
        mission_initial_work.instance.run_fun();
        }
    }
}
