/*
 * Sends ten assassins after the player in three waves once the enemy count drops, and halts them
 * when the count reaches 0. Start arms both triggers after 1 s. The first time TotalEnemies is 4
 * or less, the waves begin 1 s later: assassins 1 and 2 of each colour first, White 3 to 5 two
 * seconds after, then Black 3 to 5 five seconds after that. Each call skips an assassin that is
 * already destroyed or unassigned.
 */
using UnityEngine;

public class Level30Work : MonoBehaviour
{
    public GameObject WhiteAssasin1;
    public GameObject WhiteAssasin2;
    public GameObject BlackAssasin1;
    public GameObject BlackAssasin2;
    private GameObject dummy;
    private GameObject dummy2;


    public bool flag;
    public bool death_flag;

    public GameObject WhiteAssasin3;
    public GameObject WhiteAssasin4;
    public GameObject WhiteAssasin5;
    public GameObject BlackAssasin3;
    public GameObject BlackAssasin4;
    public GameObject BlackAssasin5;
    // Start is called before the first frame update
    void Start()
    {
        Invoke("SetFlag",1.0f);
    }

    // Update is called once per frame
    void Update()
    {
        // The <= test means a drop from 5 straight to 3 still fires the trigger. flag and
        // death_flag each make their action happen once.
        if (flag && EnemyCounter.instance.TotalEnemies <= 4)
        {
            flag = false;
            Invoke("StartRun", 1f);
        }
        if (death_flag && EnemyCounter.instance.TotalEnemies <= 0)
        {
            death_flag = false;
            Invoke("StopRun", 0.1f);
        }   
    }
    void SetFlag()
    {
        flag=true;
        death_flag=true;
    }
    void StartRun()
    {
        
        if(WhiteAssasin1)
        {
            WhiteAssasin1.GetComponent<Behaviour_AI>().run_fun();
        }
        if(WhiteAssasin2)
        {
            WhiteAssasin2.GetComponent<Behaviour_AI>().run_fun();
        }
        if(BlackAssasin1)
        {
            BlackAssasin1.GetComponent<Behaviour_AI>().run_fun();
        }  
        if(BlackAssasin2)
        {
            BlackAssasin2.GetComponent<Behaviour_AI>().run_fun();
        }
        // Counted from the trigger frame, the first wave runs at +1 s, White 3 to 5 at +3 s, and
        // Black 3 to 5 at +8 s.
        Invoke("StartSecondRun",2.0f);
        
            
        
    }
    void StartSecondRun()
    {
        if(WhiteAssasin3)
        {
            WhiteAssasin3.GetComponent<Behaviour_AI>().run_fun();
        }
        if(WhiteAssasin4)
        {
            WhiteAssasin4.GetComponent<Behaviour_AI>().run_fun();
        }
        if(WhiteAssasin5)
        {
            WhiteAssasin5.GetComponent<Behaviour_AI>().run_fun();
        }
        Invoke("StartThirdRun",5.0f);

    }
    void StartThirdRun()
    {
        if(BlackAssasin3)
        {
            BlackAssasin3.GetComponent<Behaviour_AI>().run_fun();
        }
        if(BlackAssasin4)
        {
            BlackAssasin4.GetComponent<Behaviour_AI>().run_fun();
        }
        if(BlackAssasin5)
        {
            BlackAssasin5.GetComponent<Behaviour_AI>().run_fun();
        }
    }
    /// <summary>
    /// This runs 0.1 s after the count reaches 0 or below and calls halt_every_one on each assassin
    /// object that still exists. Nothing cancels the pending wave invokes, so a wave due after this
    /// still calls run_fun.
    /// </summary>
    void StopRun()
    {
        if(WhiteAssasin1)
        {
            WhiteAssasin1.GetComponent<Behaviour_AI>().halt_every_one();
        }
        if(WhiteAssasin2)
        {
            WhiteAssasin2.GetComponent<Behaviour_AI>().halt_every_one();
        }
        if(BlackAssasin1)
        {
            BlackAssasin1.GetComponent<Behaviour_AI>().halt_every_one();
        }  
        if(BlackAssasin2)
        {
            BlackAssasin2.GetComponent<Behaviour_AI>().halt_every_one();
        }
        if(WhiteAssasin3)
        {
            WhiteAssasin3.GetComponent<Behaviour_AI>().halt_every_one();
        }
        if(WhiteAssasin4)
        {
            WhiteAssasin4.GetComponent<Behaviour_AI>().halt_every_one();
        }
        if(WhiteAssasin5)
        {
            WhiteAssasin5.GetComponent<Behaviour_AI>().halt_every_one();
        }
        if(BlackAssasin3)
        {
            BlackAssasin3.GetComponent<Behaviour_AI>().halt_every_one();
        }
        if(BlackAssasin4)
        {
            BlackAssasin4.GetComponent<Behaviour_AI>().halt_every_one();
        }
        if(BlackAssasin5)
        {
            BlackAssasin5.GetComponent<Behaviour_AI>().halt_every_one();
        }
    }
}
