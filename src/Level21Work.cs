/*
 * Watches three characters and reacts once the first of them is gone. Start arms the watch after 1
 * s and schedules the timeout check at TimeToFailLevel seconds. Update then calls DoAnimation a
 * single time, and DoAnimation makes the survivors nervous while Ch1 and Ch2 run and PathFor1Ch is
 * switched on. The flag both delays the watch and stops DoAnimation from running again on later
 * frames.
 */
using UnityEngine;

public class Level21Work : MonoBehaviour
{  
    public GameObject Fat;
    public GameObject Black;
    public GameObject Blue;
    public GameObject Ch1;
    public GameObject Ch2;
    public GameObject PathForFat;
    public GameObject PathForBlack;
    public GameObject PathForBlue;

    public GameObject PathFor1Ch;

    public bool flag;
    public float TimeToFailLevel;



    // Start is called before the first frame update
    void Start()
    {
        // Invoke finds the method by its name string, so renaming SetFlag or FailFunction silently
        // stops these calls.
        Invoke("SetFlag",1.0f);
        Invoke("FailFunction",TimeToFailLevel);
    }

    // Update is called once per frame
    void Update()
    {
        // Unity's bool test on an object is false once it is destroyed or left unassigned, so this
        // fires on the first frame any one of the three is gone.
        if(flag && (!Fat || !Black || !Blue))
        {
            flag=false;
            DoAnimation();
        }
    }

    void SetFlag()
    {
        flag=true;
    }


    void FailFunction()
    {
        // The timeout only fails the level while exactly three enemies remain and Gun.ShotResult is
        // still 0; any other count or gun state lets the deadline pass silently.
        if(EnemyCounter.instance.TotalEnemies==3 && Gun.ShotResult==0)
        {
            mission_initial_work.instance.run_fun();
        }

    }
    void DoAnimation()
    {
        // If several characters are already gone when this runs, more than one of these blocks
        // runs; they set the same bools again, so the end state is unchanged. Ch1, Ch2 and
        // PathFor1Ch are not checked and must be assigned.
        if(!Fat)
        {
            if(Black)
            {
               Black.gameObject.GetComponent<Animator>().SetBool("Nervous",true); 
            }
            if(Blue)
            {
               Blue.gameObject.GetComponent<Animator>().SetBool("Nervous",true); 
            }
            Ch1.gameObject.GetComponent<Animator>().SetBool("Run",true);
            Ch2.gameObject.GetComponent<Animator>().SetBool("Run",true);
            PathFor1Ch.SetActive(true);

        }
        if(!Black)
        {
            if(Fat)
            {
               Fat.gameObject.GetComponent<Animator>().SetBool("Nervous",true); 
            }
            if(Blue)
            {
               Blue.gameObject.GetComponent<Animator>().SetBool("Nervous",true); 
            }
            Ch1.gameObject.GetComponent<Animator>().SetBool("Run",true);
            Ch2.gameObject.GetComponent<Animator>().SetBool("Run",true);
            PathFor1Ch.SetActive(true);
        }
        if(!Blue)
        {
            if(Fat)
            {
               Fat.gameObject.GetComponent<Animator>().SetBool("Nervous",true); 
            }
            if(Black)
            {
               Black.gameObject.GetComponent<Animator>().SetBool("Nervous",true); 
            }
            Ch1.gameObject.GetComponent<Animator>().SetBool("Run",true);
            Ch2.gameObject.GetComponent<Animator>().SetBool("Run",true);
            PathFor1Ch.SetActive(true);
        }
    }
}
