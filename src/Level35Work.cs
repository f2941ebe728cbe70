/*
 * Runs a hostage-room scene with four armed targets. Two seconds after Start, Update reacts once
 * when three enemies remain, panicking the enemies and sending Green from its chair to run, and
 * once when one remains, calling run_fun on the mission script. DoAnimation schedules, for each
 * target already gone, a StartFiring method 1.5 s later in which the surviving targets open fire
 * and the chair objects swap. DieHostages fails the level when four enemies remain.
 */
using UnityEngine;
using System.Xml.Serialization;
public class Level35Work : MonoBehaviour
{
    public GameObject TargetGreen;
    public GameObject TargetBlack;
    public GameObject TargetWhite;
    public GameObject TargetOrange;
    public bool flag_green = true;
    public bool flag;
    public bool flag1;
    public bool DeadFlag = true;
    public float PlayerHealth = 100f;
    public GameObject OrangeGun1;
    public GameObject OrangeGun2;
    public GameObject BlackGun1;
    public GameObject BlackGun2;
    public GameObject WhiteGun1;
    public GameObject WhiteGun2;
    public GameObject Chair1;
    public GameObject Chair2;
    public GameObject GreenPath;

    public bool DecreaseHealth = true;

    // Start is called before the first frame update
    void Start()
    {
        Invoke("SetFlag",2.0f);
    }

    // Update is called once per frame
    void Update()
    {
        if(flag && EnemyCounter.instance.TotalEnemies == 3)
        {
            flag = false;
            mission_initial_work.instance.panic_fun_only_enemy();
            // flag_green keeps Green from being sent running twice, and the TargetGreen test skips
            // this if Green is already destroyed.
            if(TargetGreen && flag_green)
            {
                flag_green=false;
                TargetGreen.GetComponent<Animator>().SetBool("Chair Sitting",false);
                TargetGreen.GetComponent<Behaviour_AI>().run_fun();
            }
            
        }
        // The two triggers have separate flags, so the one-left case still fires after the
        // three-left case. Because the first test is == 3, a count that jumps from 4 straight to 2
        // never fires it.
        if(flag1 && EnemyCounter.instance.TotalEnemies == 1)
        {
            flag1 = false;
            mission_initial_work.instance.run_fun();
        }
    }
   
    void SetFlag()
    {
        flag = true;
        flag1 = true;
    }

    void DoAnimation()
    {
        // Each missing target schedules its own StartFiring method, so with two gone both run 1.5
        // s later and the second one's changes land on top of the first. In the Green-gone case
        // the chairs swap at once here, and StartFiring1 never schedules StartGreenRun.
        if(!TargetGreen)
        {

            Invoke("StartFiring1",1.5f);
            Chair1.SetActive(false);
            Chair2.SetActive(true);
        }
        if(!TargetBlack)
        {
            Invoke("StartFiring2",1.5f);
        }
        if(!TargetWhite)
        {
            Invoke("StartFiring3",1.5f);

        }
        if(!TargetOrange)
        {
            Invoke("StartFiring4",1.5f);
        }
          
    }
    /// <summary>
    /// StartFiring methods 1 to 4 cover the cases Green, Black, White and Orange gone, and each
    /// turns the remaining gunmen on the player. Black and Orange use the Firing Rifle bool and
    /// face the object tagged PlayerCube; White uses Shoot and faces PlayerCube2.
    /// FindGameObjectWithTag returns null when no object has the tag, and reading .transform then
    /// throws.
    /// </summary>
    public void StartFiring1()
    {
        DecreaseHealth = false;
        if(TargetBlack)
        {
                TargetBlack.GetComponent<Animator>().SetBool("Firing Rifle",true);
                TargetBlack.transform.LookAt(GameObject.FindGameObjectWithTag("PlayerCube").transform.position);
                BlackGun1.SetActive(false);
                BlackGun2.SetActive(true);
        }
        if(TargetOrange)
        {
                
                TargetOrange.GetComponent<Animator>().SetBool("Firing Rifle",true);
                TargetOrange.transform.LookAt(GameObject.FindGameObjectWithTag("PlayerCube").transform.position);
                OrangeGun1.SetActive(false);
                OrangeGun2.SetActive(true);
        }
        if(TargetWhite)
        {
            TargetWhite.GetComponent<Animator>().SetBool("Shoot",true);
            TargetWhite.transform.LookAt(GameObject.FindGameObjectWithTag("PlayerCube2").transform.position);
            WhiteGun1.SetActive(false);
            WhiteGun2.SetActive(true);
        }  
          
    }
    public void StartFiring2()
    {
        Chair1.SetActive(false);
        Chair2.SetActive(true);
        DecreaseHealth = false;
        // Green, when still alive, turns nervous (as in StartFiring3 and 4).
        if(TargetGreen)
            TargetGreen.GetComponent<Animator>().SetBool("Nervous",true);
        if(TargetOrange)
        {
                
                TargetOrange.GetComponent<Animator>().SetBool("Firing Rifle",true);
                TargetOrange.transform.LookAt(GameObject.FindGameObjectWithTag("PlayerCube").transform.position);
                OrangeGun1.SetActive(false);
                OrangeGun2.SetActive(true);
        }
        if(TargetWhite)
        {
            TargetWhite.GetComponent<Animator>().SetBool("Shoot",true);
            TargetWhite.transform.LookAt(GameObject.FindGameObjectWithTag("PlayerCube2").transform.position);
            WhiteGun1.SetActive(false);
            WhiteGun2.SetActive(true);
        }
        // Three seconds later StartGreenRun sets Green running and activates GreenPath, unless
        // Green is gone by then.
        Invoke("StartGreenRun",3.0f);
            
    }
    public void StartFiring3()
    {
        Chair1.SetActive(false);
        Chair2.SetActive(true);
        DecreaseHealth = false;
        if(TargetGreen)
            TargetGreen.GetComponent<Animator>().SetBool("Nervous",true);
        if(TargetBlack)
        {
                
                TargetBlack.GetComponent<Animator>().SetBool("Firing Rifle",true);
                TargetBlack.transform.LookAt(GameObject.FindGameObjectWithTag("PlayerCube").transform.position);
                BlackGun1.SetActive(false);
                BlackGun2.SetActive(true);
        }
        if(TargetOrange)
        {
                
                TargetOrange.GetComponent<Animator>().SetBool("Firing Rifle",true);
                TargetOrange.transform.LookAt(GameObject.FindGameObjectWithTag("PlayerCube").transform.position);
                OrangeGun1.SetActive(false);
                OrangeGun2.SetActive(true);
        }
        Invoke("StartGreenRun",3.0f);
            
            
    }
    public void StartFiring4()
    {
        Chair1.SetActive(false);
        Chair2.SetActive(true);
        DecreaseHealth = false;
        if(TargetGreen)
            TargetGreen.GetComponent<Animator>().SetBool("Nervous",true);
        if(TargetBlack)
        {
                TargetBlack.GetComponent<Animator>().SetBool("Firing Rifle",true);
                TargetBlack.transform.LookAt(GameObject.FindGameObjectWithTag("PlayerCube").transform.position);
                BlackGun1.SetActive(false);
                BlackGun2.SetActive(true);
        }
        if(TargetWhite)
        {
            TargetWhite.GetComponent<Animator>().SetBool("Shoot",true);
            TargetWhite.transform.LookAt(GameObject.FindGameObjectWithTag("PlayerCube2").transform.position);
            WhiteGun1.SetActive(false);
            WhiteGun2.SetActive(true);
        }
        Invoke("StartGreenRun",3.0f);
            
    }
    public void StartGreenRun()
    {
        if(TargetGreen)
        {
                TargetGreen.GetComponent<Animator>().SetBool("Run",true);
                GreenPath.SetActive(true);

        }
        
    }
    void DieHostages()
    {
        // The level fails only at exactly four enemies. Child 0 of the Characters object then
        // plays Die, its AudioSource is turned off, and child 6 is deactivated and reactivated,
        // which runs its OnDisable and OnEnable again. Characters must exist and have at least
        // seven children, or GetChild(6) throws.
        if(EnemyCounter.instance.TotalEnemies == 4)
        {
            GameObject.Find("Weltarex Script").GetComponent<GameStat>().FailFun4();
            GameObject Characters = GameObject.Find("Characters");
            Characters.transform.GetChild(0).gameObject.GetComponent<Animator>().SetBool("Die",true);
            Characters.GetComponent<AudioSource>().enabled=false;
            Characters.transform.GetChild(6).gameObject.SetActive(false);
            Characters.transform.GetChild(6).gameObject.SetActive(true);

        }
    }
}
