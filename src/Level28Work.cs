/*
 * Drives a shootout with a time limit. Unless Gun.ShotResult has left 0 or health is spent,
 * PoliceDie kills the policeman after PoliceManDeadTime seconds, and Update turns his hp reaching
 * 0 into a single FailFun3 call. The public DoAnimation makes White and Black nervous, then 2 s
 * later turns them toward PlayerCube firing and starts the health drain.
 */
using UnityEngine;
using System.Xml.Serialization;

public class Level28Work : MonoBehaviour
{
    public GameObject White;
    public GameObject Black;
    public Transform PlayerCube;
    public GameObject Policeman;
    public float PoliceManDeadTime;
    public float PlayerHealth = 100f;
    public bool DeadFlag = true;


    // Start is called before the first frame update
    void Start()
    {
        Invoke("PoliceDie",PoliceManDeadTime);
    }

    // Update is called once per frame
    void Update()
    {
        // DeadFlag keeps FailFun3 to one call, and an object named Weltarex Script must exist in
        // the scene.
        if(Policeman!=null && Policeman.GetComponent<DamageManager>().hp == 0 && DeadFlag)
        {
            GameObject.Find("Weltarex Script").GetComponent<GameStat>().FailFun3();  
            DeadFlag = false;
        }
    }

    public void DoAnimation()
    {
        if(White)
        {
            White.GetComponent<Animator>().SetBool("Firing Rifle",false);
            White.GetComponent<Animator>().SetBool("Nervous",true);
        }
        if(Black)
        {
            Black.GetComponent<Animator>().SetBool("Firing Rifle",false);
            Black.GetComponent<Animator>().SetBool("Nervous",true);
        }
        Invoke("OpenFire",2.0f);
    }
    void OpenFire()
    {
        if(White)
        {
            White.transform.LookAt(PlayerCube.position);
            White.GetComponent<Animator>().SetBool("Firing Rifle",true);
            White.GetComponent<Animator>().SetBool("Nervous",false);
        }
        if(Black)
        {
            Black.transform.LookAt(PlayerCube.position);
            Black.GetComponent<Animator>().SetBool("Firing Rifle",true);
            Black.GetComponent<Animator>().SetBool("Nervous",false);
        }
        Invoke("DecreaseHealth",0.5f);
    }
    void DecreaseHealth()
    {
        if(Gun.ShotResult!=4)
        {
            // Health drops by 5 every 0.5 s, so from 100 it reaches 0 after 20 ticks (10 s).
            // Because 0 still passes >= 0, one more tick leaves it at -5. The loop keeps
            // rescheduling itself after that.
            if(PlayerHealth>=0)
            {
            PlayerHealth-=5;
            
            }
        }
        Invoke("DecreaseHealth",0.5f);
    }
    void PoliceDie()
    {
        if(Gun.ShotResult == 0 && PlayerHealth > 0f)
        {
            Policeman.GetComponent<DamageManager>().hp = 0;  
        }

    }
}
